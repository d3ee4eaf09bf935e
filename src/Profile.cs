/*
 * Manages up to five player profiles stored in PlayerPrefs under Profile_1 to Profile_5. Each
 * profile's settings use keys prefixed with its name, and each profile has its own save file in a
 * fixed folder under the application-data directory. CurrentName keeps the active profile under
 * the User key. AddProfile fills the first free slot, writes defaults and creates the save file,
 * while DeleteUser and EditUser find the slot by exact name.
 */
using UnityEngine;
using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;


public class Profile
{
    static int CountUsers = 5;

    public static string CurrentName
    {
        get
        {
            return PlayerPrefs.GetString("User");
        }
        // Setting the name saves PlayerPrefs immediately.
        set
        {
            PlayerPrefs.SetString("User", value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Newlines are stripped and blank names are rejected, and a name already present in any letter
    /// case is refused. Returns false when all five slots are taken.
    /// </summary>
    public static bool AddProfile(string name)
    {
        bool result = false;
        name = name.Replace("\n", string.Empty);
        if (name.Trim() != string.Empty)
        {
            List<string> list = GetListProfile();
            if (!Contains(name))
            {
                for (int i = 1; i <= CountUsers; i++)
                {
                    if (!PlayerPrefs.HasKey("Profile_" + i))
                    {                        
                        // A new profile gets volumes of 1, 0.7 and 0.5, also copied into
                        // MenuOptions, the system cursor off, and the completion and panel flags
                        // set to zero.
                        PlayerPrefs.SetString("Profile_" + i, name);
                        PlayerPrefs.SetFloat(name + "_Volume_1", 1);
                        MenuOptions.MO.vol_1 = 1;
                        
                        PlayerPrefs.SetFloat(name + "_Volume_2", .7f);
                        MenuOptions.MO.vol_2 = .7f;
                        
                        PlayerPrefs.SetFloat(name + "_Volume_3", .5f);
                        MenuOptions.MO.vol_3 = .5f;
                        
                        PlayerPrefs.SetInt(name + "_SystemCursor", 0);
                        GlobalConstant.SystemCursors = false;
                        
                        PlayerPrefs.SetInt(name + "_CompliteGame", 0);
                        
                        PlayerPrefs.SetInt(name + "_Panel", 0);
                        
                        PlayerPrefs.Save();

                        CreateSave(name);

                        CurrentName = name;
                        result = true;
                        break;
                    }
                }

            }

        }

        return result;
    }

    public static List<string> GetListProfile()
    {
        List<string> s = new List<string>();
        for (int i = 1; i <= CountUsers; i++)
        {
            if (PlayerPrefs.HasKey("Profile_" + i))
                s.Add(PlayerPrefs.GetString("Profile_" + i));
        }
        return s;
    }

    /// <summary>
    /// Deletes only the first slot whose name matches exactly, and errors while deleting the save
    /// file are ignored. CurrentName is cleared whether or not a profile was found.
    /// </summary>
    public static bool DeleteUser(string name)
    {
        bool result = false;
        for (int i = 1; i <= CountUsers; i++)
        {
            if (PlayerPrefs.HasKey("Profile_" + i) && name == PlayerPrefs.GetString("Profile_" + i))
            {
                PlayerPrefs.DeleteKey("Profile_" + i);
                result = true;
                try
                {
                    System.IO.File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/GarraRen/Weeping Skies/save/" + name + ".ws");
                }
                catch { }

                PlayerPrefs.DeleteKey(name + "_Tutor");
                PlayerPrefs.DeleteKey(name + "_Mode");
                PlayerPrefs.DeleteKey(name + "_Volume_1");
                PlayerPrefs.DeleteKey(name + "_Volume_2");
                PlayerPrefs.DeleteKey(name + "_Volume_3");
                PlayerPrefs.DeleteKey(name + "_SystemCursor");
                PlayerPrefs.DeleteKey(name + "_CompliteGame");
                PlayerPrefs.DeleteKey(name + "_Panel");
                PlayerPrefs.Save();


                break;
            }
        }
        CurrentName = string.Empty;
        return result;
    }

    /// <summary>
    /// Only the slot's stored name changes. CurrentName becomes newName even when oldName is not
    /// found, in which case the result is false.
    /// </summary>
    public static bool EditUser(string oldName, string newName)
    {
        bool result = false;
        for (int i = 1; i <= CountUsers; i++)
        {
            if (PlayerPrefs.HasKey("Profile_" + i) && oldName == PlayerPrefs.GetString("Profile_" + i))
            {
                PlayerPrefs.SetString("Profile_" + i, newName);
                PlayerPrefs.Save();
                result = true;
                break;
            }
        }
        CurrentName = newName;
        return result;
    }

    /// <summary>
    /// Creates the folder chain and the save and dumps subfolders; DirectoryInfo.Create leaves
    /// existing folders as they are. It then writes a save file that holds an XML declaration and
    /// an empty head element.
    /// </summary>
    public static void CreateSave(string name)
    {
        if (!System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/GarraRen"))
        {
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/GarraRen");
            di.Create();
            System.IO.DirectoryInfo di2 = new System.IO.DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/GarraRen/Weeping Skies");
            di2.Create();
        }

        var p = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/GarraRen/Weeping Skies";

        System.IO.DirectoryInfo di1 = new System.IO.DirectoryInfo(p + "/save");
        di1.Create();

        System.IO.DirectoryInfo di3 = new System.IO.DirectoryInfo(p + "/dumps");
        di3.Create();

        try
        {
            XmlTextWriter writer = new XmlTextWriter(p + "/save/" + name + ".ws", System.Text.Encoding.UTF8);
            writer.WriteStartDocument();
            writer.WriteStartElement("head");
            writer.WriteEndElement();
            writer.Close();
        }
        catch (System.Exception ex)
        {
            // A failed write is appended to a per-profile dump file, whose own errors are ignored,
            // and is also logged.
            try
            {
                System.IO.File.AppendAllText(p + "/dumps/dump_" + name + ".ws", ex.Message);
            }
            catch { }
            Debug.Log(ex.Message);
        }
    }

    public static bool Contains(string newname)
    {
        // Returns true on the first stored name that equals newname.
        foreach (string s in GetListProfile())
        {
            // Names are compared without regard to case.
            if (s == newname || s.ToLower() == newname.ToLower())
                return true;
        }
        return false;

    }
}
