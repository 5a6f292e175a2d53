/*
 * Defines a fiscal year record with an Id, a Name and an int Year, and a matching DTO that gets
 * its Id from the ABP EntityDto base.
 */
using System;

namespace Zaltavan.School.FiscalYears;

public class FiscalYear
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public int Year { get; set; }
}

public class FiscalYearDto : Volo.Abp.Application.Dtos.EntityDto<Guid>
{
    public string Name { get; set; }

    public int Year { get; set; }
}
