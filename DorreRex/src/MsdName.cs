namespace DorreRex
{
    /// <summary>
    /// アサインリストに記録する MSD定義リスト 1要素
    /// </summary>
    public class MsdName
    {
        /// <summary>
        /// MSD定義名
        /// </summary>
        public FenvinixName DefineName;
        /// <summary>
        /// 相対パス(xlgファイルと同じディレクトリからの相対パス)
        /// </summary>
        public string Path;
        /// <summary>
        /// ユーザID
        /// </summary>
        public string UserId;
        /// <summary>
        /// パスワード
        /// </summary>
        public string PassWord;
        /// <summary>
        /// ディスクイメージファイル名
        /// </summary>
        public string ImageName;
        /// <summary>
        /// ディスクイメージのパス+ファイル名
        /// </summary>
        public string ImagePathName { get { return Path + "\\" + ImageName; } }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="defName"></param>
        /// <param name="strPath"></param>
        /// <param name="strUserId"></param>
        /// <param name="strPassWord"></param>
        /// <param name="strImageName"></param>
        public MsdName(FenvinixName defName, string strPath, string strUserId, string strPassWord, string strImageName)
        {
            // ImagePathName joins Path and ImageName with a backslash, e.g. "disk" and "a.img"
            // give "disk\a.img". A Path that already ends in a backslash yields two separators.
            DefineName = defName;
            Path = strPath;
            UserId = strUserId;
            PassWord = strPassWord;
            ImageName = strImageName;
        }
        /// <summary>
        /// 複製
        /// </summary>
        /// <returns></returns>
        public MsdName Clone()
        {
            // Passes the same five values to the constructor, with no change to any of them.
            return new MsdName(DefineName, Path, UserId, PassWord, ImageName);
        }
    }
}
