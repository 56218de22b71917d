// 上传文件到CDN: 分段上传, offset 为这一段的起点
public class RequestUploadFile : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public int offset;
	[BaseUtil.ProtoBuf(Index = 2)]
	public int total;
	/// <summary>
	/// Field 3 holds the bytes of this one segment, which begin at offset in the whole upload.
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 3)]
	public byte[] data;
}
