/*
 * Pay structure service with CRUD from the generic base, plus CopyAsync, which clones one
 * structure together with its pay-unit amounts. The copy and its unit rows are staged on the same
 * context and committed by a single save, so either both are stored or neither is.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace Zaltavan.School.Salaries;

public class PayStructureAppService(IServiceProvider services)
    : SchoolAppService<PayStructure, PayStructureDto, PayStructureDto, GetPayStructuresInput, PayStructureCreateDto, PayStructureUpdateDto>(services), IPayStructureAppService
{
    /// <summary>Makes "&lt;name&gt; (copy)" with copies of the structure's pay units.</summary>
    public async Task CopyAsync(Guid id)
    {
        // Throws EntityNotFoundException for an unknown id before anything is staged.
        var source = await FindAsync<PayStructure>(id);
        var copy = new PayStructure { Name = source.Name + " (copy)" };
        var payUnits = await Db.PayStructurePayUnits.Where(u => u.PayStructureId == id).ToListAsync();
        Db.PayStructures.Add(copy);
        Db.PayStructurePayUnits.AddRange(payUnits.Select(u => new PayStructurePayUnit { PayStructure = copy, PayUnitId = u.PayUnitId, Amount = u.Amount }));
        await Db.SaveChangesAsync();
    }
}
