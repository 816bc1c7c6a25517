/*
 * Initializes the Facebook SDK on Start and shares a link post announcing the constellation the
 * player has just won. PostLevelDelayed activates an hourglass object and schedules PostLevel 0.3
 * seconds later through Invoke. PostLevel logs an analytics event, picks an image address for
 * Common.constellationToStart into the Picture field, builds the post text, calls Share and then
 * closes the lose panel. Share hands the page link, the text, the game description and the picture
 * to FB.ShareLink and swallows any exception. Picture persists between calls, so a constellation
 * without its own case reuses the last image.
 */
using System;
using Facebook;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;

public class FacebookInit : MonoBehaviour
{
    /// <summary>
    /// Written only by the switch in PostLevel and read by Share. It is never reset, so it holds
    /// the image of the last matched constellation, or null before any match.
    /// </summary>
    private string Picture;
    /// <summary>
    /// Optional; when assigned, PostLevel calls Exit on it after the share request has been made.
    /// </summary>
    public UIPanelLose panelLose;
    /// <summary>
    /// Optional object that PostLevelDelayed activates as a wait indicator before posting; no code
    /// in this class deactivates it.
    /// </summary>
    public GameObject HourGlass;
    /// <summary>
    /// Optional object expected to carry a GoogleAnalyticsScript component; PostLevel logs each
    /// share through it only when this reference is set.
    /// </summary>
    public GameObject GA;
    
 #region constants
    
    /// <summary>
    /// Public fields are serialized by Unity, so a value set in the Inspector replaces these
    /// initializers at load time.
    /// </summary>
    public string AppID = "YOUR_FACEBOOK_APP_ID";
    /// <summary>
    /// Content link of every share; it must parse as an absolute URI, or the Uri constructor in
    /// Share throws and the post is dropped without notice.
    /// </summary>
    public string Link = "https://www.facebook.com/example-game-page/";
    /// <summary>
    /// Each string below is the image address for one constellation, selected by name in the
    /// PostLevel switch. Adding a constellation needs both a field here and a matching case there,
    /// or its posts reuse the previous Picture.
    /// </summary>
    string vulpecula = "http://i.imgur.com/lIUjbLA.png";
    string tutus = "http://i.imgur.com/tDDsRtm.png";
    string volans = "http://i.imgur.com/TsaMF8Z.png";
    string tridentem = "http://i.imgur.com/yEvvcud.png";
    string tree = "http://i.imgur.com/xfZPxOr.png";
    string virgo = "http://i.imgur.com/zgTJrIW.png";
    string tempus = "http://i.imgur.com/UGSG5FT.png";
    string terminus = "http://i.imgur.com/kBwQlHu.png";
    string suillo = "http://i.imgur.com/iJij5QK.png";
    string tantum = "http://i.imgur.com/k4hmyZx.png";
    string ursa = "http://i.imgur.com/js9gDFF.png";
    string squid = "http://i.imgur.com/hAJiCAM.png";
    string speculo = "http://i.imgur.com/tamHhh2.png";
    string spiralis = "http://i.imgur.com/xOlsVr5.png";
    string taurus = "http://i.imgur.com/OGMvlsj.png";
    string sculptor = "http://i.imgur.com/xCyCStb.png";
    string snowman = "http://i.imgur.com/QJwX22D.png";
    string ramus = "http://i.imgur.com/vHCJ4lP.png";
    string snowflake = "http://i.imgur.com/aRQqvwo.png";
    string rostrum = "http://i.imgur.com/g8MoMio.png";
    string rinocerotis = "http://i.imgur.com/X0QSOeC.png";
    string sagittarius = "http://i.imgur.com/oHy1qdv.png";
    string scorpio = "http://i.imgur.com/RlnMkbt.png";
    string radium = "http://i.imgur.com/YSsPv5M.png";
    string praesidium = "http://i.imgur.com/LVO7vu3.png";
    string phoenix = "http://i.imgur.com/EJTA4dg.png";
    string pars = "http://i.imgur.com/jIpwUqc.png";
    string orbiting = "http://i.imgur.com/kVOZWXV.png";
    string oculus = "http://i.imgur.com/TnnMLJO.png";
    string pisces = "http://i.imgur.com/DqazEXk.png";
    string pavo = "http://i.imgur.com/oxzEvOW.png";
    string monoceros = "http://i.imgur.com/I0kjog8.png";
    string lynx = "http://i.imgur.com/04oZfsk.png";
    string pegasus = "http://i.imgur.com/xUeWQ3B.png";
    string orion = "http://i.imgur.com/FPrtgzq.png";
    string hydrus = "http://i.imgur.com/Y0XKPIP.png";
    string locis = "http://i.imgur.com/LurJcvO.png";
    string leo = "http://i.imgur.com/dLkZJbs.png";
    string grus = "http://i.imgur.com/T6TpUn0.png";
    string lupus = "http://i.imgur.com/YdRwAR7.png";
    string hydra = "http://i.imgur.com/NCoNPKI.png";
    string gladio = "http://i.imgur.com/Iav2t7i.png";
    string libra = "http://i.imgur.com/IKjBu2b.png";
    string garland = "http://i.imgur.com/edQaOl9.png";
    string gladiator = "http://i.imgur.com/s2s7PEA.png";
    string coma = "http://i.imgur.com/BkJX3fR.png";
    string hercules = "http://i.imgur.com/KMVxZm8.png";
    string equum = "http://i.imgur.com/xZlHG3L.png";
    string fons = "http://i.imgur.com/51VFFIE.png";
    string chaos = "http://i.imgur.com/NmXktwz.png";
    string centrum = "http://i.imgur.com/7iBqKaG.png";
    string catapultam = "http://i.imgur.com/iwdxjLb.png";
    string draco = "http://i.imgur.com/nbtlq4q.png";
    string camel = "http://i.imgur.com/xwrl3Fk.png";
    string botrus = "http://i.imgur.com/ZYPzYa9.png";
    string columba = "http://i.imgur.com/jusio4A.png";
    string cignus = "http://i.imgur.com/YqrfrAB.png";
    string cetus = "http://i.imgur.com/8Z2M3tm.png";
    string canis = "http://i.imgur.com/8eL8FRS.png";
    string capricorn = "http://i.imgur.com/Y0SdnWZ.png";
    string centaurus = "http://i.imgur.com/V3jO2tp.png";
    string archipendolo = "http://i.imgur.com/rePzA8s.png";
    string arcum = "http://i.imgur.com/M1yEGuS.png";
    string cancer = "http://i.imgur.com/9l1ncZ0.png";
    string bell = "http://i.imgur.com/l7pWVB4.png";
    string aratrum = "http://i.imgur.com/EE4Ti4l.png";
    string aquila = "http://i.imgur.com/j8PpUFD.png";
    string amphora = "http://i.imgur.com/bqmDUaw.png";
    string aries = "http://i.imgur.com/onstlhb.png";
    string aequalis = "http://i.imgur.com/F4XOcHB.png";
    string aquarius = "http://i.imgur.com/7j0J9an.png";
    string andromeda = "http://i.imgur.com/miY9aGP.png";
    string gemini = "http://i.imgur.com/xemWSc3.png";
    string caduceo = "http://i.imgur.com/buy6cqP.png";
    string fulgur = "http://i.imgur.com/21v3Hhx.png";
    string testudo = "http://i.imgur.com/r9PkI0X.png";
    string annulos = "http://i.imgur.com/bB2mnrD.png";
    string maximus = "http://i.imgur.com/DsHDrNR.png";
    string atpar = "http://i.imgur.com/jTS1MTB.png";
    string incommodum = "http://i.imgur.com/eYCjyTV.png";
    string turba = "http://i.imgur.com/QB3Guf3.png";
    string utrimque = "http://i.imgur.com/iGuF7Df.png";
    string clepsydris = "http://i.imgur.com/PqUO3ay.png";
    string vacuum = "http://i.imgur.com/q15IlR1.png";
    string stella = "http://i.imgur.com/tNOQSoF.png";
    string aequaliter = "http://i.imgur.com/alqN3Xz.png";
    string triptych = "http://i.imgur.com/lB6mIGH.png";
    string curvam = "http://i.imgur.com/5FYlQ4k.png";
    string temere = "http://i.imgur.com/vY2Q3yD.png";
    
    
#endregion

    /// <summary>
    /// Passed as the content description argument of ShareLink, while the per-level post text goes
    /// in as the content title.
    /// </summary>
    string gameDescription = "Sun Wars: Galaxy Strategy Game - A realtime strategy game based on a war between suns in the galaxy";

    void Start()
    {
        // The check stops a second instance of this component, or a reloaded scene, from running
        // FB.Init again once the SDK is up.
        if (!FB.IsInitialized)
        {
            // OnInitComplete does nothing, so no code here waits for initialization to finish
            // before a share can be requested.
            FB.Init(OnInitComplete);
        }
    }

    /// <summary>
    /// Builds and sends the win post for the current constellation. It is normally reached through
    /// PostLevelDelayed, but it can also be called directly, which skips the hourglass.
    /// </summary>
    public void PostLevel()
    {
        if (GA != null)
        {
            // Logs category FB and action FBPOST, both as enum names, with an empty label and a
            // value of 1. If the object lacks a GoogleAnalyticsScript, GetComponent returns null
            // and this line throws before any post is made.
            GA.GetComponent<GoogleAnalyticsScript>().LogEvent(Common.GACategory.FB.ToString(),Common.GAAction.FBPOST.ToString(), string.Empty,1);
        }
        // Read when PostLevel actually runs, so after the delayed Invoke it reflects the value at
        // that moment, not the value when PostLevelDelayed was called.
        var c = Common.constellationToStart;
        // Maps each enum value to its own image field, one to one; for example, CANCER sets
        // Picture to the cancer address. A value with no case leaves Picture untouched.
        switch (c)
        {
            case Common.Constellation.CANCER:
                Picture = cancer;
                break;
            case Common.Constellation.ARIES:
                Picture = aries;
                break;
            case Common.Constellation.LIBRA:
                Picture = libra;
                break;
            case Common.Constellation.LEO:
                Picture = leo;
                break;
            case Common.Constellation.TAURUS:
                Picture = taurus;
                break;
            case Common.Constellation.GEMINI:
                Picture = gemini;
                break;
            case Common.Constellation.SCORPIO:
                Picture = scorpio;
                break;
            case Common.Constellation.VIRGO:
                Picture = virgo;
                break;
            case Common.Constellation.CAPRICORN:
                Picture = capricorn;
                break;
            case Common.Constellation.AQUARIUS:
                Picture = aquarius;
                break;
            case Common.Constellation.PISCES:
                Picture = pisces;
                break;
            case Common.Constellation.SAGITTARIUS:
                Picture = sagittarius;
                break;
            case Common.Constellation.ANDROMEDA:
                Picture = andromeda;
                break;
            case Common.Constellation.CIGNUS:
                Picture = cignus;
                break;
            case Common.Constellation.LUPUS:
                Picture = lupus;
                break;
            case Common.Constellation.CETUS:
                Picture = cetus;
                break;
            case Common.Constellation.CANIS:
                Picture = canis;
                break;
            case Common.Constellation.ORION:
                Picture = orion;
                break;
            case Common.Constellation.CENTAURUS:
                Picture = centaurus;
                break;
            case Common.Constellation.URSA:
                Picture = ursa;
                break;
            case Common.Constellation.PEGASUS:
                Picture = pegasus;
                break;
            case Common.Constellation.DRACO:
                Picture = draco;
                break;
            case Common.Constellation.HERCULES:
                Picture = hercules;
                break;
            case Common.Constellation.HYDRA:
                Picture = hydra;
                break;
            case Common.Constellation.COLUMBA:
                Picture = columba;
                break;
            case Common.Constellation.PHOENIX:
                Picture = phoenix;
                break;
            case Common.Constellation.CAMEL:
                Picture = camel;
                break;
            case Common.Constellation.GRUS:
                Picture = grus;
                break;
            case Common.Constellation.HYDRUS:
                Picture = hydrus;
                break;
            case Common.Constellation.COMA:
                Picture = coma;
                break;
            case Common.Constellation.LYNX:
                Picture = lynx;
                break;
            case Common.Constellation.PAVO:
                Picture = pavo;
                break;
            case Common.Constellation.VOLANS:
                Picture = volans;
                break;
            case Common.Constellation.SCULPTOR:
                Picture = sculptor;
                break;
            case Common.Constellation.MONOCEROS:
                Picture = monoceros;
                break;
            case Common.Constellation.VULPECULA:
                Picture = vulpecula;
                break;
            case Common.Constellation.LOCIS:
                Picture = locis;
                break;
            case Common.Constellation.SPIRALIS:
                Picture = spiralis;
                break;
            case Common.Constellation.OCULUS:
                Picture = oculus;
                break;
            case Common.Constellation.SUILLO:
                Picture = suillo;
                break;
            case Common.Constellation.BOTRUS:
                Picture = botrus;
                break;
            case Common.Constellation.RAMUS:
                Picture = ramus;
                break;
            case Common.Constellation.AMPHORA:
                Picture = amphora;
                break;
            case Common.Constellation.ARCUM:
                Picture = arcum;
                break;
            case Common.Constellation.AQUILA:
                Picture = aquila;
                break;
            case Common.Constellation.CADUCEO:
                Picture = caduceo;
                break;
            case Common.Constellation.FULGUR:
                Picture = fulgur;
                break;
            case Common.Constellation.TESTUDO:
                Picture = testudo;
                break;
            case Common.Constellation.GLADIO:
                Picture = gladio;
                break;
            case Common.Constellation.EQUUM:
                Picture = equum;
                break;
            case Common.Constellation.TRIDENTEM:
                Picture = tridentem;
                break;
            case Common.Constellation.ROSTRUM:
                Picture = rostrum;
                break;
            case Common.Constellation.FONS:
                Picture = fons;
                break;
            case Common.Constellation.CATAPULTAM:
                Picture = catapultam;
                break;
            case Common.Constellation.SQUID:
                Picture = squid;
                break;
            case Common.Constellation.GLADIATOR:
                Picture = gladiator;
                break;
            case Common.Constellation.RINOCEROTIS:
                Picture = rinocerotis;
                break;
            case Common.Constellation.ARATRUM:
                Picture = aratrum;
                break;
            case Common.Constellation.ARCHIPENDOLO:
                Picture = archipendolo;
                break;
            case Common.Constellation.TEMPUS:
                Picture = tempus;
                break;
            case Common.Constellation.RADIUM:
                Picture = radium;
                break;
            case Common.Constellation.PRAESIDIUM:
                Picture = praesidium;
                break;
            case Common.Constellation.TUTUS:
                Picture = tutus;
                break;
            case Common.Constellation.TANTUM:
                Picture = tantum;
                break;
            case Common.Constellation.SPECULO:
                Picture = speculo;
                break;
            case Common.Constellation.PARS:
                Picture = pars;
                break;
            case Common.Constellation.CHAOS:
                Picture = chaos;
                break;
            case Common.Constellation.CENTRUM:
                Picture = centrum;
                break;
            case Common.Constellation.ORBITING:
                Picture = orbiting;
                break;
            case Common.Constellation.ANNULOS:
                Picture = annulos;
                break;
            case Common.Constellation.AEQUALIS:
                Picture = aequalis;
                break;
            case Common.Constellation.TERMINUS:
                Picture = terminus;
                break;
            case Common.Constellation.MAXIMUS:
                Picture = maximus;
                break;
            case Common.Constellation.ATPAR:
                Picture = atpar;
                break;
            case Common.Constellation.INCOMMODUM:
                Picture = incommodum;
                break;
            case Common.Constellation.TURBA:
                Picture = turba;
                break;
            case Common.Constellation.UTRIMQUE:
                Picture = utrimque;
                break;
            case Common.Constellation.STELLA:
                Picture = stella;
                break;
            case Common.Constellation.CLEPSYDRIS:
                Picture = clepsydris;
                break;
            case Common.Constellation.VACUUM:
                Picture = vacuum;
                break;
            case Common.Constellation.AEQUALITER:
                Picture = aequaliter;
                break;
            case Common.Constellation.TRIPTYCH:
                Picture = triptych;
                break;
            case Common.Constellation.CURVAM:
                Picture = curvam;
                break;
            case Common.Constellation.TEMERE:
                Picture = temere;
                break;
            // TUTORIAL leaves Picture as it was. After an earlier win it keeps that image. If
            // nothing was set, Picture is null, new Uri(null) throws inside Share, the catch
            // swallows it and no post is sent.
            case Common.Constellation.TUTORIAL:
                break;
            
            // These four cases come after TUTORIAL but follow the same mapping as the rest; switch
            // case order has no effect on which one matches.
            case Common.Constellation.TREE:
                   Picture = tree;
                   break;
            case Common.Constellation.SNOWMAN:
                Picture = snowman;
                break;
            case Common.Constellation.SNOWFLAKE:
                Picture = snowflake;
                break;
            case Common.Constellation.BELL:
                Picture = bell;
                break;
        }
        string postText = string.Format("I've just won in constellation {0}!",c.ToString());
        // The post text and Picture must both be settled before this call, since Share reads the
        // Picture field directly rather than taking it as a parameter.
        Share(postText);

        // Share passes no callback, so the panel closes right after the share request is handed to
        // the SDK, whether or not the user completes the post.
        if (panelLose != null)
        {
            panelLose.Exit();
        }
        
    }
    /// <summary>
    /// Shows the hourglass, then defers PostLevel by 0.3 seconds. Invoke finds the method by its
    /// string name, so renaming PostLevel breaks this call without any compile error.
    /// </summary>
    public void PostLevelDelayed()
    {
        if (HourGlass != null)
        {
            // Activated before the delay so the indicator is visible while PostLevel is pending.
            HourGlass.SetActive(true);
        }
        this.Invoke("PostLevel", 0.3f);
    }

    /// <summary>
    /// Both Uri constructors throw on a null or malformed string. The catch drops those errors and
    /// any SDK exception without a message, so a failed share looks the same as a successful one to
    /// the caller.
    /// </summary>
    void Share(string description)
    {
        try
        {
             // Argument order is content link, title (the post text), description (the game
             // description), photo link and callback. A null callback means nothing here learns
             // whether the user posted or cancelled.
             FB.ShareLink(new System.Uri(Link), description, gameDescription, new Uri(Picture), null);
        }
        catch (Exception)
        {
            
        }
        
    }

    /// <summary>
    /// Escapes only spaces; for example, "Orion Belt" becomes "Orion%20Belt" and every other
    /// character passes through unchanged. A null argument throws on the Replace call.
    /// </summary>
    string ReplaceSpace(string val)
    {
        return val.Replace(" ", "%20");
    }

    /// <summary>
    /// Completion callback given to FB.Init in Start; it takes no action once the SDK reports it is
    /// ready.
    /// </summary>
    void OnInitComplete()
    {
    }
    /// <summary>
    /// Returns early when the user cancelled or the result carries an error message. A successful
    /// result also reaches the end with no further action.
    /// </summary>
    void ShareCallback(IShareResult result)
    {
        if (result.Cancelled || !String.IsNullOrEmpty(result.Error))
        {
            return;
        }
    }
}
