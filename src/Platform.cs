/*
 * Holds the build's target platform and editor simulation switches in static fields so static
 * queries work without a reference to the component; Awake copies them from this component's
 * serialized values. IsOuya, HasTouch and HasLeaderboards combine the chosen platform with
 * Application.platform and Application.isEditor, and in the editor the simulation flags decide.
 * OverrideSteam and OverridePlatform change the serialized value and rerun Awake to publish it.
 */
using UnityEngine;

[AddComponentMenu("Core/Platform")]
public class Platform : MonoBehaviour
{
    public enum Platforms
    {
        Windows,
        SteamWindows,
        Ouya,
        SteamMac,
        OuyaReview,
        TabletAndroid,
        TabletIpad
    }

    // DO NOT ADD THE STATIC HERE!!!
    [SerializeField]
    Platforms _platform;

    [SerializeField]
    bool _simulateOuyaDemoInEditor;

    [SerializeField]
    bool _simulateLeaderboardsInEditor;

    /// <summary>
    /// These static defaults apply until a Platform component's Awake runs; the last one to run
    /// sets the values.
    /// </summary>
    static Platforms platform = Platforms.Windows;
    static bool simulateTouch = true;
    static bool simulateOuyaDemo = false;
    static bool simulateLeaderboards = false;
    static bool boughtFullgame = false;

    public static Platforms Current
    {
        get { return platform; }
    }

    public static bool IsOuya
    {
        get
        {
            // In the editor the Ouya simulation flag decides first. Otherwise the editor and any
            // non-Android player report false, and only an Android player set to Ouya or
            // OuyaReview reports true.
            if (Application.isEditor && simulateOuyaDemo)
                return true;

            if (Application.isEditor|| Application.platform != RuntimePlatform.Android)
                return false;

            return platform == Platforms.Ouya || platform == Platforms.OuyaReview;
        }
    }

    public static bool IsSteam
    {
        get { return platform == Platforms.SteamWindows || platform == Platforms.SteamMac; }
    }

    public static bool BoughtFullgame
    {
        get 
        {
            // OuyaReview counts as bought whatever the stored flag says.
            if (platform == Platforms.OuyaReview)
                return true;
            else
                return boughtFullgame; 
        }
        set { boughtFullgame = value; }
    }

    [SerializeField]
    bool _simulateTouchInEditor = true;

    public static bool HasTouch
    {
        get
        {
            // On Android or iOS players every platform except Ouya has touch, OuyaReview included.
            // Elsewhere touch exists only as an editor simulation.
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return platform != Platforms.Ouya;
            }
            else
            {
                return Application.isEditor && simulateTouch;
            }
        }
    }

    public static bool HasLeaderboards
    {
        get
        {
            // The editor ignores the platform and uses the simulation flag.
            if (Application.isEditor)
                return simulateLeaderboards;
            else
                return (IsSteam || Current == Platforms.TabletIpad || Current == Platforms.TabletAndroid);
        }
    }

    void Awake()
    {
        platform = _platform;
        
        // A tablet setting is corrected to match the running player and written back to the
        // serialized field: Android forces TabletAndroid and the iPhone player forces TabletIpad.
        // In the editor or on any other player the tablet value is kept.
        if (platform == Platforms.TabletAndroid || platform == Platforms.TabletIpad)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                _platform = platform = Platforms.TabletAndroid;
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                _platform = platform = Platforms.TabletIpad;
            }
        }

        simulateTouch = _simulateTouchInEditor;
        simulateOuyaDemo = _simulateOuyaDemoInEditor;
        simulateLeaderboards = _simulateLeaderboardsInEditor;
    }

    public void OverrideSteam(bool useSteam)
    {
        if (useSteam)
        {
            _platform = Platforms.SteamWindows;
        }
        else
        {
            _platform = Platforms.Windows;
        }

        // Calling Awake directly republishes the new value to the statics and reapplies the tablet
        // correction and the simulation flags.
        Awake();
    }

    public void OverridePlatform(Platforms p)
    {
        _platform = p;
        Awake();
    }
}
