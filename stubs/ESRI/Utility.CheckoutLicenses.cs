// Stand-in for ArcObjects' ESRI.ArcGIS.Utility.CheckoutLicenses library (ArcMap is not on these machines).
using System;

namespace ESRI.ArcGIS.Utility.CheckoutLicenses
{
    public interface IUtilityCheckoutLicensesPlaceholder { }
}
