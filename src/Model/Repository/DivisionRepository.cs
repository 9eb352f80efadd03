using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The divisions, read whole once by each unit of work.
    /// </summary>
    internal class DivisionRepository : Repository<Division>, IDivisionRepository
    {
        public Division GetByAuthDivStr(IUnitOfWork uow, string authDiv)
        {
            if (string.IsNullOrEmpty(authDiv))
                return null;
            string[] parts = authDiv.Split('|');
            if (parts.Length != 2)
                return null;
            Authority auth = IoC.Resolve<IAuthorityRepository>().GetByAbbr(uow, parts[0]);
            if (auth == null)
                return null;
            return GetByAuthority(uow, auth).FirstOrDefault(d => string.Equals(d.Abbreviation, parts[1].Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public IList<Division> GetByAuthority(IUnitOfWork uow, Authority auth)
        {
            if (auth == null)
                return new List<Division>();
            // By id too, so that an authority read by another unit of work finds its divisions.
            return GetAll(uow).Where(d => d.Authority != null && (d.Authority == auth || (auth.ID != 0 && d.Authority.ID == auth.ID))).ToList();
        }
    }
}
