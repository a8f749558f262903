/*
 * Groups a PMSI field code with the list of field descriptions for that format; the list starts
 * empty rather than null unless a caller replaces it.
 */
using System.Collections.Generic;
using Quatevia.LotasBase.IDomaine;

namespace Quatevia.LotasBase.Domaine
{
    public class Format : IFormat
    {
        IChampPMSI _champpmsi;
        public IChampPMSI ChampPMSI
        {
            get { return _champpmsi; }
            set { _champpmsi = value; }
        }

        List<IChampFormat> _champFormat = new List<IChampFormat>() ;
        public List<IChampFormat> ChampFormat
        {
            get { return _champFormat; }
            set { _champFormat = value; }
        }
    }
}
