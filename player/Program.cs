// Does Unity's part for the game's scripts. No scene ships, so this creates one GameObject for each
// manager that registers itself with TipManager or in a static instance, as the scene would hold
// them, then runs the player loop for the frames given on the command line (default 180, three
// seconds of game time) and exits.
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Program
{
    public static void Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : 180;
        // Unity packs the Android plugin into the app; here its stand-in is loaded for AndroidJavaClass to find.
        Assembly.Load("AdPlugIn");

        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioListener>();

        new GameObject("LocalizationManager").AddComponent<LocalizationManager>();
        new GameObject("Analytics").AddComponent<Analytics>();
        GameObject sdk = new GameObject("IxlaTorSdkMgr");
        sdk.tag = "IxlaTorSdk";
        sdk.AddComponent<IxlaTorSdkMgr>();
        new GameObject("GameManager").AddComponent<GameManager>();
        new GameObject("BallManager").AddComponent<BallManager>();
        new GameObject("BallTriiger").AddComponent<BallTriiger>();
        new GameObject("BottleManager").AddComponent<BottleManager>();
        new GameObject("TouchManager").AddComponent<TouchManager>();
        new GameObject("EffectManager").AddComponent<EffectManager>();
        GameObject sound = new GameObject("SoundManager");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundManager>();
        new GameObject("ShaderManager").AddComponent<ShaderManager>();
        new GameObject("BallShadowManager").AddComponent<BallShadowManager>();
        new GameObject("ColorBallController").AddComponent<ColorBallController>();
        new GameObject("DrawLine").AddComponent<DrawLine>();
        new GameObject("CameraManager").AddComponent<CameraManagerTest>();
        new GameObject("BeginnerTutorial").AddComponent<BeginnerTutorial>();
        new GameObject("EventSystem").AddComponent<EventSystem>();

        // The UI managers look up the same canvas children, so they share one canvas object.
        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<UIManager>();
        canvas.AddComponent<ShopManager>();
        canvas.AddComponent<RechargeManager>();
        canvas.AddComponent<GiftOnline>();
        canvas.AddComponent<MainPanelAni>();
        canvas.AddComponent<ChallangeModeCon>();
        canvas.AddComponent<CoinFlyTweer>();

        Player.Run(frames);
    }
}
