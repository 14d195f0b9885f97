/*
 * Searches each volume in the collection for the named file directory and keeps the first
 * FileDirectoryI found, with its volume; if none is found, Ddf stays null.
 */
namespace DorreRex
{
  public class DataDictionary
  {
    public FileDirectoryI Ddf;

    public DataDictionary(VolumeCollection col, string strDdf)
    {
      var fn = new FullFileName("",strDdf, "");
      FileDirectoryI fdii;
      foreach (var vol in col.Values)
      {
        fdii = vol.GetFileDirectory(fn) as FileDirectoryI;
        if (fdii != null)
        {
          Ddf = fdii;
          Ddf.Vol = vol;
          break;
        }
      }
    }
  }
}
