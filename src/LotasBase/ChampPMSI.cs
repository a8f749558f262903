/*
 * Wraps one champPMSI enum value behind the IChampPMSI interface, readable and writable.
 */
using Quatevia.LotasBase.IDomaine;

namespace Quatevia.LotasBase.Domaine
{
    public class ChampPMSI : IChampPMSI
    {
        champPMSI _code;

        public champPMSI Code
        {
            get { return _code; }
            set { _code = value; }
        }

    }

}
