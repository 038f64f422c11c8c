// Stand-in for Volo.Abp.EntityFrameworkCore's ConfigureByConvention: maps the audited base's
// CreationTime as a required column.
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.Auditing;

namespace Volo.Abp.EntityFrameworkCore.Modeling;

public static class AbpEntityTypeBuilderExtensions
{
    public static void ConfigureByConvention(this EntityTypeBuilder b)
    {
        if (typeof(IHasCreationTime).IsAssignableFrom(b.Metadata.ClrType))
        {
            b.Property(nameof(IHasCreationTime.CreationTime)).IsRequired();
        }
    }
}
