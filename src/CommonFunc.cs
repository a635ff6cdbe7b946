using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using I2.Loc;

/// <summary>
/// Common func.
/// </summary>
public class CommonFunc : MonoBehaviour
{

    /// <summary>
    /// Gets the localize text.
    /// </summary>
    /// <returns>The localize text.</returns>
    /// <param name="key">Key.</param>
    public static string GetLocalizeText(string key)
    {
        // Returns whatever ScriptLocalization.Get gives for the key; callers format the result
        // directly, so a key missing from the localization source reaches string.Format and
        // Replace unchanged.
        return ScriptLocalization.Get(key);
    }

    /// <summary>
    /// Opens the app store.
    /// </summary>
    public static void OpenAppStore()
    {
        // Only the Android store link is opened here, on every platform.
        Application.OpenURL(CommonConst.ANDROID_STORE_LINK);
    }

    /// <summary>
    /// Opens the twitter.
    /// </summary>
    public static void OpenTwitter()
    {
        Application.OpenURL(ScriptLocalization.Get("twitterUrl"));
    }

    /// <summary>
    /// Gets the rare sausage list.
    /// </summary>
    /// <returns>The rare sausage list.</returns>
    /// <param name="rare">Rare.</param>
    public static List<SausageData> GetRareSausageList(CommonConst.Rare rare)
    {
        var list = new List<SausageData>();

        // Keeps table order, so callers see sausages in ascending No; an empty list comes back
        // when no entry has that rarity.
        for (int i = 0; i < CommonConst.SAUSAGE_DATA_LIST.Length; ++i)
        {
            if (CommonConst.SAUSAGE_DATA_LIST[i].Rare == rare)
            {
                list.Add(CommonConst.SAUSAGE_DATA_LIST[i]);
            }
        }

        return list;
    }

    /// <summary>
    /// Determines whether this instance is game clear.
    /// </summary>
    /// <returns><c>true</c> if this instance is game clear; otherwise, <c>false</c>.</returns>
    public static bool IsGameClear()
    {
        // The game counts as cleared once the player owns at least one of sausage No 26.
        return ManagerBase<PlayerData>.Instance.GetSausageCount(CommonConst.ENDING_SAUSAGE_NO) > 0;
    }

    /// <summary>
    /// 戦績をシェアする
    /// </summary>
    public static void ShareScore(int wins)
    {
        var message = GetLocalizeText("Share Score Message");
        // The localized message carries a literal "{0}" placeholder; Replace is used instead of
        // string.Format, so other braces in the translation are left alone.
        message = message.Replace("{0}", wins.ToString());
        message += " #sausagelegend ";
        var link = CommonConst.ANDROID_STORE_URL;

        // Shares the file last written by TakeScreenshot, so that coroutine must finish first or
        // an older image, or none, is sent.
        SocialConnector.Share(message, link, Application.persistentDataPath + "/" + CommonConst.SCREEN_SHOT_FILENAME);
    }

    /// <summary>
    /// ソーセージをシェアする
    /// </summary>
    public static void ShareSausage(int sausageID)
    {
        // The localization key is built from the ID, for example "Sausage Name12".
        var message = GetLocalizeText(string.Format("Sausage Name{0}", sausageID));
        message += " #sausagelegend ";
        var link = CommonConst.ANDROID_STORE_URL;

        SocialConnector.Share(message, link, Application.persistentDataPath + "/" + CommonConst.SCREEN_SHOT_FILENAME);
    }

    /// <summary>
    /// ScreenShotを撮る
    /// </summary>
    /// <returns>The screenshot.</returns>
    public static IEnumerator TakeScreenshot()
    {
        isTakeScreenshot = true;
        // ReadPixels only sees the finished frame after rendering, hence the wait for end of frame
        // before reading.
        yield return new WaitForEndOfFrame();

        var width = Screen.width;
        var height = Screen.height;
        // RGB24 with no mipmaps; the texture is destroyed right after encoding so each capture
        // does not leave a full-screen texture behind.
        var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();

        byte[] screenshot = tex.EncodeToPNG();
        UnityEngine.Object.Destroy(tex);
        File.WriteAllBytes(Application.persistentDataPath + "/" + CommonConst.SCREEN_SHOT_FILENAME, screenshot);
        isTakeScreenshot = false;
    }

    /// <summary>
    /// Gets the skill text.
    /// </summary>
    /// <returns>The skill text.</returns>
    /// <param name="sausageData">Sausage data.</param>
    /// <param name="lv">Lv.</param>
    public static string GetSkillText(SausageData sausageData, int lv = 0)
    {
        var skillText = string.Empty;

        // Index 0 of both localize arrays is empty, so type 0 means none and is skipped; a type
        // past the array end throws.
        if (sausageData.ConditionType > 0)
        {
            skillText = string.Format(GetLocalizeText(CommonConst.LOCALIZE_CONDITION_TYPE[sausageData.ConditionType]), sausageData.ConditionValue);
        }

        if (sausageData.SkillType > 0)
        {
            // The skill value grows with level the same way as the other stats.
            var skillValue = CalcUpdateValue(sausageData.No, lv, StatusKind.SKILL_VALUE);
            skillText += string.Format(GetLocalizeText(CommonConst.LOCALIZE_SKILL_TYPE[sausageData.SkillType]), skillValue);
        }

        return skillText;
    }

    /// <summary>
    /// Gets the time string.
    /// </summary>
    /// <returns>The time string.</returns>
    /// <param name="time">Time.</param>
    public static string GetTimeString(int time)
    {
        // For 3725 seconds this gives 01:02:05; hours are not wrapped at 24, and negative input
        // yields negative parts.
        int hour = time / 3600;
        int minute = (time % 3600) / 60;
        int second = time % 60;

        return string.Format("{0:d2}", hour) + ":" + string.Format("{0:d2}", minute) + ":" + string.Format("{0:d2}", second);
    }

    /// <summary>
    /// Calcs the update value.
    /// </summary>
    /// <returns>The update value.</returns>
    /// <param name="sausageNo">Sausage no.</param>
    /// <param name="lv">Lv.</param>
    /// <param name="statusKind">Status kind.</param>
    public static int CalcUpdateValue(int sausageNo, int lv, StatusKind statusKind)
    {
        // Sausage numbers are 1-based into the table, so No must lie between 1 and its length; the
        // tutorial log (No 99) cannot be passed here.
        var data = CommonConst.SAUSAGE_DATA_LIST[sausageNo - 1];
        float orgValue = 0f;
        float maxValue = 0f;

        switch (statusKind)
        {
            case StatusKind.HP:
                orgValue = data.MaxHp;
                maxValue = data.UpdateMaxHp;
                break;

            case StatusKind.ATTACK:
                orgValue = data.Attack;
                maxValue = data.UpdateAttack;
                break;

            case StatusKind.CHARGE_SPEED:
                orgValue = data.PowerChargeSpeed;
                maxValue = data.UpdatePowerChargeSpeed;
                break;

            case StatusKind.SKILL_VALUE:
                orgValue = data.SkillValue;
                maxValue = data.UpdateSkillValue;
                break;
        }

        var updateCount = data.UpdateCount;
        // Linear growth in integer steps: Frankfurt HP with base 100, max 200, UpdateCount 9, at
        // level 3 gives floor(100/9*3) = 33, so 133. An UpdateCount of 0 divides by zero and
        // FloorToInt turns the infinity into a meaningless int.
        var calcValue = Mathf.FloorToInt(((maxValue - orgValue) / updateCount) * lv);

        return (int)orgValue + calcValue;
    }

    /// <summary>
    /// The is take screenshot.
    /// </summary>
    public static bool isTakeScreenshot = false;
}
