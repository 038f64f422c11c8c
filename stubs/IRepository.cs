// Stand-in for Volo.Abp.Ddd.Domain's IRepository: the members the module and its callers use.
using System.Linq;
using System.Threading.Tasks;

namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey>
    where TEntity : class
{
    Task<IQueryable<TEntity>> GetQueryableAsync();

    Task<TEntity> InsertAsync(TEntity entity);

    Task<TEntity> UpdateAsync(TEntity entity);
}
