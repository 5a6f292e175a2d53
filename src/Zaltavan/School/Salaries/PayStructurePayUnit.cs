/*
 * Row that gives one pay unit an amount inside one pay structure; both keys are nullable and both
 * navigations are exposed.
 */
using System;

namespace Zaltavan.School.Salaries;

public class PayStructurePayUnit
{
    public Guid Id { get; set; }

    public decimal Amount { get; set; }

    public Guid? PayStructureId { get; set; }

    public Guid? PayUnitId { get; set; }

    public PayStructure PayStructure { get; set; }

    public PayUnit PayUnit { get; set; }
}
