/*
 * Keeps entities in a static list that the first constructed repository fills through
 * InitializeData, and exposes that live list for reading and appending.
 */
#region Using Directives
using System.Collections.Generic;
#endregion

namespace Valrovio.Domain.Concrete.Repositories
{
    public abstract class InMemoryBaseRepository<TEntity> where TEntity : class, new()
    {
        /// <summary>
        /// Static fields are per closed generic type, so each TEntity has its own list, shared by
        /// every instance.
        /// </summary>
        protected static List<TEntity> s_list = null;
        protected abstract void InitializeData();

        public InMemoryBaseRepository()
        {
            if (s_list == null)
            {
                s_list = new List<TEntity>(5);
                this.InitializeData();
            }
        }

        public List<TEntity> Get
        {
            get
            {
                return s_list;
            }
        }

        public void Add(TEntity entity)
        {
            s_list.Add(entity);
        }

        public void AddRange(IEnumerable<TEntity> entities)
        {
            s_list.AddRange(entities);
        }
    }
}
