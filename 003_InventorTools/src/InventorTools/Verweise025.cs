// 003 names cITKonfig and the namespace ITKonfigHelper, both 025's. Until 025 is in the build these
// empty pieces let 003 compile; they add nothing, and merge with 025's partial class.
namespace InventorTools
{
	public partial class cITKonfig
	{
	}
}

namespace ITKonfigHelper
{
}
