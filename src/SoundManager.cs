/*
 * Plays looping background music and short sound effects on audio sources that Init, called from
 * Awake, adds to this GameObject. Both play methods return silently unless PlayerData's Sound
 * value is 1, and both load their clip from Resources by name on every call.
 */
using UnityEngine;

public class SoundManager : ManagerBase<SoundManager>
{
    private static SoundManager instance;

    AudioSource bgmSource;          //BGMの再生器
    AudioSource[] seSource;			//複数SEの再生器

    //初期化
    void Awake()
    {
        Init();
    }

    public override void Init()
    {
        bgmSource = this.gameObject.AddComponent<AudioSource>();
        // Only the music source loops; the effect sources keep the AudioSource default of playing
        // once.
        bgmSource.loop = true;

        //SEは８つ作る
        seSource = new AudioSource[8];
        // Eight effect sources allow up to eight effects at once, and PlaySe drops an effect
        // requested while all eight are busy.
        for (int i = 0; i < seSource.Length; i++)
        {
            seSource[i] = this.gameObject.AddComponent<AudioSource>();
        }

        InitFinished();
    }

    public override void InitFinished()
    {

    }

    //BGMを止める
    public void StopBgm()
    {
        bgmSource.Stop();
    }


    //BGMを鳴らす
    public void PlayBgm(string bgmName)
    {
        //Sound　OFF
        if (ManagerBase<PlayerData>.Instance.Sound != 1) { return; }

        //既に同じBGMがなっている時は終了
        if (bgmSource.clip != null && bgmSource.clip.name == bgmName && bgmSource.isPlaying) { return; }

        //引数で指定されたBGMを取得
        AudioClip clip = Resources.Load("Sounds/Bgm/" + bgmName) as AudioClip;

        //BGMのセット
        bgmSource.clip = clip;

        //BGM鳴らす
        bgmSource.Play();
    }


    //SE鳴らす メソッドでボリューム設定もできる
    public void PlaySe(string seName, float pitch = 1.0f, float volume = 1.0f)
    {

        //Sound　OFF
        if (ManagerBase<PlayerData>.Instance.Sound != 1) { return; }

        //SEの取得
        AudioClip clip = Resources.Load("Sounds/Se/" + seName) as AudioClip;

        //再生
        foreach (AudioSource source in seSource)
        {
            // Takes the first idle source, and sets pitch and volume on every play so the values
            // from an earlier effect do not carry over.
            if (!source.isPlaying)
            {
                source.clip = clip;
                source.pitch = pitch;
                source.volume = volume;
                source.Play();
                break;
            }
        }
    }
}
