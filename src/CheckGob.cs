/*
 * Holds three public flags, each mirrored by an underscore property that other scripts use to set,
 * read and save them by name.
 */
using UnityEngine;

public class CheckGob : MonoBehaviour {

    public bool Sword;
    public bool Pistol;
    public bool CheGobelen = true ;

    public bool _Sword
    {
        get { return Sword ; }
        set { Sword = value ; }
    }

    public bool _Pistol
    {
        get { return Pistol; }
        set { Pistol = value ; }
    }

    public bool _CheGobelen
    {
        get { return CheGobelen; }
        set { CheGobelen = value ; }
    }
}
