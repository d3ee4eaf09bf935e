/*
 * Drives the startup logos and the way into the main menu. Awake first deletes profiles whose save
 * file is missing. On the first launch Start loads up to nine numbered PNGs from the data folder
 * and plays them; otherwise it starts the menu music and shows the menu at once. After the logos,
 * a run with no profiles opens player creation. Otherwise the current profile's cursor, panel
 * lock, mode, music volume and tutorial settings are restored from PlayerPrefs. The object
 * deactivates itself when done.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;

public class Logo : MonoBehaviour
{
    List<Sprite> arrLogos = new List<Sprite>();
    public void Awake()
    {
        CheckUsers();
    }
    public void Start()
    {
        if (GlobalConstant.FirstStart)
        {
            // Files 1.png to 9.png; loading stops at the first missing or unreadable file, so with
            // 1, 2 and 4 present only two logos load.
            for (int i = 1; i < 10; i++)
            {
                try
                {
                    byte[] textureBytes = File.ReadAllBytes(Application.dataPath + "/logo/" + i + ".png");
                    Texture2D ATextur = new Texture2D(1366, 768);
                    ATextur.LoadImage(textureBytes);
                    // The sprite rect assumes each image is 1366x768.
                    Sprite spriteToUse = Sprite.Create(ATextur, new Rect(0.0f, 0.0f, 1366, 768), new Vector2(0.5f, 0.5f));
                    arrLogos.Add(spriteToUse);
                }
                catch
                {
                    break;
                }
            }
            // Cleared so that coming back to this scene skips the logos.
            GlobalConstant.FirstStart = false;
            StartCoroutine("PlayLogos");
        }
        else
        {
            MainAudio.MA.enabled = true;
            MainAudio.MA.audioSource.volume = PlayerPrefs.GetFloat(Profile.CurrentName + "_Volume_3");
            MainAudio.MA.Start = true;
            MainAudio.MA.audioSource.Play();
            MainMenu.MM.ShowWindow = true;
            gameObject.SetActive(false);
        }
    }
    public IEnumerator PlayLogos()
    {
        // t is shared across logos: each fades up from black in about 1 s, holds up to 3 s, then
        // fades back down before the next starts.
        float t = 0;
        SpriteRenderer logo = GameObject.Find("logo").GetComponent<SpriteRenderer>();
        foreach (Sprite s in arrLogos)
        {
            logo.sprite = s;
            logo.color = new Color(t, t, t, 1);
            while (t < 1f)
            {
                t += Time.deltaTime;
                logo.color = new Color(t, t, t, 1);
                yield return null;
            }
            float time = 0;
            while (time < 3f)
            {
                time += Time.deltaTime;
                // Clicks in the first 0.4 s of a hold are ignored; a later click ends the hold at
                // once.
                if (time > 0.4f)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        time = 3f;
                    }
                }
                yield return null;
            }
            while (t > 0f)
            {
                t -= Time.deltaTime;
                logo.color = new Color(t, t, t, 1);
                yield return null;
            }
        }
        if (Profile.GetListProfile().Count == 0)
        {
            MainAudio.MA.enabled = true;
            // A new player starts at a fixed music volume of 0.7.
            MainAudio.MA.audioSource.volume = 0.7f;
            MainAudio.MA.Start = true;
            MainAudio.MA.audioSource.Play();
            MenuInput.MI.Open(MenuInput.TypeWindow.CreatePlayer);
        }
        else
        {
            MainMenu.MM.ShowWindow = true;
            // A missing key reads as 0, so the system cursor defaults to off and the panel
            // defaults to locked.
            if (PlayerPrefs.GetInt(Profile.CurrentName + "_SystemCursor") == 0)
            {
                GlobalConstant.SystemCursors = false;
            }
            else
            {
                GlobalConstant.SystemCursors = true;
            }
            if (PlayerPrefs.GetInt(Profile.CurrentName + "_Panel") == 0)
            {
                GUI_Panel.gp.Lock = true;
            }
            else
            {
                GUI_Panel.gp.Lock = false;
            }
            // Mode changes only if the key exists and holds 1, 2 or 3; any other value leaves the
            // current mode.
            if (PlayerPrefs.HasKey(Profile.CurrentName + "_Mode"))
            {
                if (PlayerPrefs.GetInt(Profile.CurrentName + "_Mode") == 1)
                {
                    GlobalConstant.mode = GlobalConstant.Mode.Casual;
                }
                if (PlayerPrefs.GetInt(Profile.CurrentName + "_Mode") == 2)
                {
                    GlobalConstant.mode = GlobalConstant.Mode.Standart;
                }
                if (PlayerPrefs.GetInt(Profile.CurrentName + "_Mode") == 3)
                {
                    GlobalConstant.mode = GlobalConstant.Mode.Expert;
                }
            }
            MainAudio.MA.enabled = true;
            MainAudio.MA.audioSource.volume = PlayerPrefs.GetFloat(Profile.CurrentName + "_Volume_3");
            MainAudio.MA.Start = true;
            MainAudio.MA.audioSource.Play();
            // Tutorial is left as it is when the profile has no _Tutor key.
            if (PlayerPrefs.HasKey(Profile.CurrentName + "_Tutor"))
            {
                if (PlayerPrefs.GetInt(Profile.CurrentName + "_Tutor") == 1)
                {
                    GlobalConstant.Tutorial = true;
                }
                else
                {
                    GlobalConstant.Tutorial = false;
                }
            }
        }
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Keeps a profile only if its .ws save file exists under the user's application data folder;
    /// otherwise it deletes the profile.
    /// </summary>
    void CheckUsers()
    {
        List<string> p = Profile.GetListProfile();
        int flag = 0;
        foreach (string s in p)
        {
            if (File.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "/GarraRen/Weeping Skies/save/" + s + ".ws"))
            {
                flag++;
            }
            else
            {
                Profile.DeleteUser(s);
            }
        }
        // No profile with a save file, including no profiles at all, switches to fullscreen.
        if(flag == 0)
        {
            Screen.fullScreen = true;
        }
    }
}
