/*
 * Defines the EF Core model: the Identity tables inherited from IdentityDbContext<User>, plus one
 * DbSet per application entity. It is one context, registered per request and also handed out as
 * IUnitOfWork. Repositories query these sets and stage changes on them, and nothing reaches the
 * database until this context is saved.
 */
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.DataLayer;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace ExtensionManager.DataLayer;

/// <summary>
/// The application's database; it is also the unit of work the managers save through.
/// </summary>
public class ExtensionManagerDbContext : IdentityDbContext<User>, IUnitOfWork
{
    public ExtensionManagerDbContext(DbContextOptions<ExtensionManagerDbContext> options) : base(options)
    {
    }

    public DbSet<Language> Languages { get; set; }
    public DbSet<LanguageDataType> LanguageDataTypes { get; set; }
    public DbSet<LanguageKeyword> LanguageKeywords { get; set; }
    public DbSet<LanguageRegex> LanguageRegexes { get; set; }
    public DbSet<LanguageVersion> LanguageVersions { get; set; }
    public DbSet<Operation> Operations { get; set; }
    public DbSet<Platform> Platforms { get; set; }
    public DbSet<Project> Projects { get; set; }
    public DbSet<ProjectOperation> ProjectOperations { get; set; }
    public DbSet<ProjectType> ProjectTypes { get; set; }
    public DbSet<ProjectTypeKeyword> ProjectTypeKeywords { get; set; }
    public DbSet<ProjectTypeOperation> ProjectTypeOperations { get; set; }
    public DbSet<ProjectTypeRegex> ProjectTypeRegexes { get; set; }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // The base call must come first, because it configures the Identity tables and keys.
        // Without it, the Identity entities would have no keys mapped.
        base.OnModelCreating(builder);
        // ProjectOperationDetails become owned entities of ProjectOperation. OwnsMany keeps them
        // in their own table keyed by Id, with no DbSet of their own, and EF loads them together
        // with their owner.
        builder.Entity<ProjectOperation>().OwnsMany(x => x.ProjectOperationDetails, detail => detail.HasKey(x => x.Id));
    }
}
