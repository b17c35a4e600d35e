/*
 * View type in the Views namespace bound to the battery test.
 */
using WelroLia.Models;
using WelroLia.ViewModels;

namespace WelroLia.Views;
public class CDXBatteryLogicTestView : ViewBase<CDXBatteryLogicTestViewModel,WelroLia.CDXBatteryLogicTest>
{
}
