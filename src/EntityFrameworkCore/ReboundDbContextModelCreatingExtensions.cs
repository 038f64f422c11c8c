/*
 * Maps the five Rebound entities to tables in an EF Core model. Options start from the prefix and
 * schema in ReboundDbProperties, and an optional caller action may change them. Each table is then
 * named as the prefix followed by a fixed plural name, inside that schema.
 */
using Zalvotia.Ics.Rebound.Bills;
using Zalvotia.Ics.Rebound.Records;
using Microsoft.EntityFrameworkCore;
using System;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;
using Zalvotia.Ics.Rebound.Clients;

namespace Zalvotia.Ics.Rebound.EntityFrameworkCore;

public static class ReboundDbContextModelCreatingExtensions
{
    public static void ConfigureRebound(
        this ModelBuilder builder,
        Action<ReboundModelBuilderConfigurationOptions> optionsAction = null)
    {
        // Throws when builder is null, before any options are built.
        Check.NotNull(builder, nameof(builder));

        var options = new ReboundModelBuilderConfigurationOptions(
            ReboundDbProperties.DbTablePrefix,
            ReboundDbProperties.DbSchema
        );

        // The action runs before any entity is mapped, so a prefix or schema it sets applies to
        // all five tables. A null action keeps the defaults.
        optionsAction?.Invoke(options);

        builder.Entity<ReboundBill>(b =>
        {
            // With a prefix of "Ics", this table would be named IcsReboundBills.
            b.ToTable(options.TablePrefix + "ReboundBills", options.Schema);
            // Lets ABP configure the properties inherited from its entity base types. The same
            // call follows each mapping below.
            b.ConfigureByConvention();
        });

        builder.Entity<ReboundRecord>(b =>
        {
            b.ToTable(options.TablePrefix + "ReboundRecords", options.Schema);
            b.ConfigureByConvention();
        });

        builder.Entity<ReboundRecordDetail>(b =>
        {
            b.ToTable(options.TablePrefix + "ReboundRecordDetails", options.Schema);
            b.ConfigureByConvention();
        });

        builder.Entity<ReboundRecordImage>(b =>
        {
            b.ToTable(options.TablePrefix + "ReboundRecordImages", options.Schema);
            b.ConfigureByConvention();
        });

        builder.Entity<ReboundClient>(b =>
        {
            b.ToTable(options.TablePrefix + "ReboundClients", options.Schema);
            b.ConfigureByConvention();
        });
    }
}
