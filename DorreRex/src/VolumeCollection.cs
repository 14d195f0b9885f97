/*
 * Opens a Volume for each MSD definition in the given set, after connecting its network path, and
 * makes the volumes retrievable by the volume name read from each image's label.
 */
using System.Collections.Generic;

namespace DorreRex
{
    /// <summary>
    /// 登録名の MSD イメージを開き、ボリューム名で引けるようにしたもの
    /// </summary>
    public class VolumeCollection : Dictionary<string, Volume>
    {
        public VolumeCollection(FenvinixName an)
        {
            foreach (MsdName msd in an)
            {
                NetUse.ConnectDisk(msd.Path, msd.UserId, msd.PassWord);
                Volume vol = new Volume(msd);
                try
                {
                    // ボリューム名はラベルから読む (開けないイメージはここで例外になる)
                    Add(vol.VolumeName, vol);
                }
                catch
                {
                    // The failing volume is not yet in the dictionary, either because reading its
                    // label threw or because Add rejected a duplicate name, so it is closed here
                    // before CloseAll closes the others.
                    vol.Close();
                    CloseAll();
                    throw;
                }
            }
        }

        public void CloseAll()
        {
            foreach (Volume vol in Values)
            {
                vol.Close();
            }
        }
    }
}
