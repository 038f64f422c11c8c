/*
 * Carries the table prefix and schema used by ConfigureRebound and passes both to ABP's base
 * options. The defaults are an empty prefix and no schema.
 */
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace Zalvotia.Ics.Rebound.EntityFrameworkCore;

public class ReboundModelBuilderConfigurationOptions : AbpModelBuilderConfigurationOptions
{
    public ReboundModelBuilderConfigurationOptions(
        string tablePrefix = "",
        string schema = null)
        : base(
            tablePrefix,
            schema)
    {
    }
}
