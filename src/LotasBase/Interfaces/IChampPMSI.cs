/*
 * Declares the four PMSI field codes and a settable-code contract.
 */
namespace Quatevia.LotasBase.IDomaine
{
    public enum champPMSI
    {
        MCO,
        SSR,
        HAD,
        PSY
    }
	
    public interface IChampPMSI
    {
        champPMSI Code { get; set; }
    }


}
