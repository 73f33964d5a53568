namespace ObriFen.IDAL
{
	/// <summary>
	/// 接口层Resume
	/// </summary>
	public interface IResume
	{
	}
}
