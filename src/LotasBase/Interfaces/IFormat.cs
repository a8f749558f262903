/*
 * Contract for a field code plus its list of field descriptions.
 */
using System.Collections.Generic;

namespace Quatevia.LotasBase.IDomaine
{
    public interface IFormat
    {
        IChampPMSI ChampPMSI { get; set; }

        List<IChampFormat> ChampFormat { get; set; }
    }
}
