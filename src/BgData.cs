/// <summary>
/// 背景データ
/// </summary>
public class BgData
{
	public string BgName { get; private set; }		//背景の名前
	public int StageNo { get; private set; }		//ステージ番号
	public StageTime Time { get; private set; }		//時間帯
	public string BgmName { get; private set; }		//BGM名

	/// <summary>
	/// The constructor is the only place these values are set; the private setters keep them fixed
	/// afterwards.
	/// </summary>
	public BgData(string bgName, int stageNo, StageTime time, string bgmName)
	{
		BgName = bgName;
		StageNo = stageNo;
		Time = time;
		BgmName = bgmName;
	}
}
