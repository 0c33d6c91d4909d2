namespace Code
{
    /// <summary>
    /// GZipResult.Files 中单个文件的信息（代码中尚无读写其成员之处）
    /// </summary>
    public class GZipFileInfo
    {
    }
}
