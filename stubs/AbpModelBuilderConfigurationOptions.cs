// Stand-in for Volo.Abp.EntityFrameworkCore's model builder options: the table prefix and schema.
namespace Volo.Abp.EntityFrameworkCore.Modeling;

public class AbpModelBuilderConfigurationOptions
{
    public string TablePrefix { get; set; }

    public string Schema { get; set; }

    public AbpModelBuilderConfigurationOptions(string tablePrefix = "", string schema = null)
    {
        TablePrefix = tablePrefix;
        Schema = schema;
    }
}
