/*
 * Term entity: name, integer duration and an optional link to its measure unit.
 */
using System;

namespace Zaltavan.School.Terms;

public class Term
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public int Duration { get; set; }

    public Guid? TermMeasureUnitId { get; set; }

    public TermMeasureUnit TermMeasureUnit { get; set; }
}
