using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class EncConfigurationService
    {
        private readonly IEnumerable<EncConfigurationItemType> _data;

        public EncConfigurationService(IEnumerable<EncConfigurationItemType> data)
        {
            _data = data ?? Enumerable.Empty<EncConfigurationItemType>();
        }

        /// <summary>
        /// The first configuration for the Stufe/Semester, or null when there is none.
        /// </summary>
        public EncConfigurationItemType GetConfig(int stufeSemesterId)
        {
            return _data.FirstOrDefault(a => a.StufeSemesterID == stufeSemesterId);
        }
    }
}
