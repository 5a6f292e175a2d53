/*
 * Maps every school entity to an EF Core table through one DbSet each, then applies two model-wide
 * rules: optional relationships null out their foreign key when the principal is deleted, and
 * every navigation loads automatically with its owner. The AppUser type reuses the AbpUsers table
 * rather than a table of its own name.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Zaltavan.School.Approvals;
using Zaltavan.School.Attachments;
using Zaltavan.School.Buildings;
using Zaltavan.School.Bunks;
using Zaltavan.School.Classes;
using Zaltavan.School.Contacts;
using Zaltavan.School.FiscalYears;
using Zaltavan.School.Follows;
using Zaltavan.School.Grades;
using Zaltavan.School.Referrals;
using Zaltavan.School.RewardPoints;
using Zaltavan.School.Rooms;
using Zaltavan.School.Salaries;
using Zaltavan.School.Schools;
using Zaltavan.School.Staffs;
using Zaltavan.School.Students;
using Zaltavan.School.Tags;
using Zaltavan.School.Terms;
using Zaltavan.School.Users;

namespace Zaltavan.School.EntityFrameworkCore;

/// <summary>
/// Options come from the caller, so the provider and connection are configured wherever the context
/// is registered.
/// </summary>
public class SchoolDbContext(DbContextOptions<SchoolDbContext> options) : DbContext(options)
{
    public DbSet<ApprovalRecord> ApprovalRecords { get; set; }

    public DbSet<Approver> Approvers { get; set; }

    public DbSet<Leave> Leaves { get; set; }

    public DbSet<LeaveChange> LeaveChanges { get; set; }

    public DbSet<LeaveSchool> LeaveSchools { get; set; }

    public DbSet<Attachment> Attachments { get; set; }

    public DbSet<Building> Buildings { get; set; }

    public DbSet<Bunk> Bunks { get; set; }

    public DbSet<Class> Classes { get; set; }

    public DbSet<ClassCategory> ClassCategories { get; set; }

    public DbSet<ClassStaff> ClassStaffs { get; set; }

    public DbSet<ContactPerson> ContactPersons { get; set; }

    public DbSet<ContactWay> ContactWays { get; set; }

    public DbSet<FiscalYear> FiscalYears { get; set; }

    public DbSet<Comment> Comments { get; set; }

    public DbSet<Follow> Follows { get; set; }

    public DbSet<FollowStatus> FollowStatuses { get; set; }

    public DbSet<FollowUpWay> FollowUpWays { get; set; }

    public DbSet<Grade> Grades { get; set; }

    public DbSet<Referral> Referrals { get; set; }

    public DbSet<ReferralCategory> ReferralCategories { get; set; }

    public DbSet<ReferralSettlement> ReferralSettlements { get; set; }

    public DbSet<ReferralSettlementNote> ReferralSettlementNotes { get; set; }

    public DbSet<RewardPointsHistory> RewardPointsHistories { get; set; }

    public DbSet<Room> Rooms { get; set; }

    public DbSet<PayItem> PayItems { get; set; }

    public DbSet<PayStructure> PayStructures { get; set; }

    public DbSet<PayStructurePayUnit> PayStructurePayUnits { get; set; }

    public DbSet<PayUnit> PayUnits { get; set; }

    public DbSet<PayUnitCategory> PayUnitCategories { get; set; }

    public DbSet<Salary> Salaries { get; set; }

    public DbSet<SchoolUnit> SchoolUnits { get; set; }

    public DbSet<Job> Jobs { get; set; }

    public DbSet<Staff> Staffs { get; set; }

    public DbSet<StaffAnnualCost> StaffAnnualCosts { get; set; }

    public DbSet<StaffPayStructure> StaffPayStructures { get; set; }

    public DbSet<Student> Students { get; set; }

    public DbSet<StudentClass> StudentClasses { get; set; }

    public DbSet<StudentClassHistory> StudentClassHistories { get; set; }

    public DbSet<EntityTypeTag> EntityTypeTags { get; set; }

    public DbSet<Term> Terms { get; set; }

    public DbSet<TermMeasureUnit> TermMeasureUnits { get; set; }

    public DbSet<AppUser> AppUsers { get; set; }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Runs first so any base configuration is in place before the loops below read the model.
        base.OnModelCreating(builder);
        builder.Entity<AppUser>().ToTable("AbpUsers");
        // The loops see the entity types and relationships already discovered from the DbSets, so
        // configuration added after them is not covered.
        foreach (var entityType in builder.Model.GetEntityTypes())
        {
            // Only optional keys are touched: a nullable key such as Class.ClassCategoryId becomes
            // null when its ClassCategory is deleted, while required Guid keys keep EF Core's
            // default cascade.
            foreach (var foreignKey in entityType.GetForeignKeys().Where(k => !k.IsRequired))
            {
                foreignKey.DeleteBehavior = DeleteBehavior.SetNull;
            }
            foreach (var navigation in entityType.GetNavigations())
            {
                // Every query for an entity also loads its navigations, and those load their own,
                // so reading a ClassStaff brings its Class, its Staff and the class's
                // ClassCategory; reads need no Include calls but always carry these joins.
                navigation.SetIsEagerLoaded(true);
            }
        }
    }
}
