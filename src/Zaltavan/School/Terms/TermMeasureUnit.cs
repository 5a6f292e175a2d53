/*
 * Measure unit entity holding only an id and a name.
 */
using System;

namespace Zaltavan.School.Terms;

public class TermMeasureUnit
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
