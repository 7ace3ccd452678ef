/*
 * Defines a COM-visible ArcMap toolbar. COM registration adds it to the ArcMap command-bar
 * category. ArcMap reads ItemCount, then calls GetItemInfo once per position to fill in four
 * commands by their ProgIDs.
 */
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Utility.CATIDs;
using ESRI.ArcGIS.SystemUI;


namespace FRCCTool
{
  [Guid("0B7AB7D3-0550-42ef-B550-5A387B123055")]
  [ClassInterface(ClassInterfaceType.None)]
  public class FRCCToolbar : IToolBarDef
  {
   
    #region COM Registration Function(s)
    [ComRegisterFunction()]
    static void RegisterFunction(string regKey)
    {
      // Lists the class under ArcMap's command-bar category; UnregisterFunction removes the entry
      // again.
      MxCommandBars.Register(regKey);
    }

    [ComUnregisterFunction()]
    static void UnregisterFunction(string regKey)
    {
      MxCommandBars.Unregister(regKey);
    }
    #endregion

    ~FRCCToolbar()
    {
    }

    #region IToolBarDef Members

    public string Caption
    {
      get 
      {
        return "FRCC Toolbar 1.5.2"; 
      }
    }

    public string Name
    {
      get 
      {
        return "FRCC Toolbar";
      }
    }
    
    public int ItemCount
    {
        get 
        {
            // Must match the cases handled in GetItemInfo, which covers positions 0 to 3.
            return 4;        
        }            
    }

    public void GetItemInfo(int pos, IItemDef itemDef)
    {
        // Setting Group to true starts a new group, so a separator goes before each of items 1 to
        // 3 but not before item 0.
        switch (pos)
        {
            case 0:
                itemDef.ID = "AddLocalReferences.ALRDlg";
                itemDef.Group = false;
                break;
            case 1:
                itemDef.ID = "FRCCTool.FRCCCommand";
                itemDef.Group = true;
                break;
            case 2:
                itemDef.ID = "FRCCTool.FRCCChangeDetectionCommand";
                itemDef.Group = true;
                break;
            case 3:
                itemDef.ID = "OpenExcel.OpenExcelCom";
                itemDef.Group = true;
                break;
            default:
                // Any position past 3 gets an empty ID and no group.
                itemDef.ID = "";
                itemDef.Group = false;
                break;
        }
    }

    #endregion
  }
}
