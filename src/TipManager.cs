/*
 * A static registry that holds one instance of each game manager so that any code can reach it.
 * Every property has a public getter and a private setter, so its matching Set method is the only
 * way to fill it. Components call the setters, as TouchManager does in Awake, and later code reads
 * the properties. Each property stays null until its setter runs, and any later call replaces the
 * stored instance.
 */
using UnityEngine;

/// <summary>
/// 管理器管理类
/// </summary>
public class TipManager
{
    ///游戏管理器  
    public static GameManager GameManager { get; private set; }

    /// <summary>
    /// TestManager and TouchManager read GameManager inside OnGUI, so it must be set before their
    /// first GUI event.
    /// </summary>
    public static void SetGameManager(GameManager ptr)
    {
        GameManager = ptr;
    }

    ///小球管理类
    public static BallManager BallManager { get; private set; }

    /// <summary>
    /// TouchManager reads BallManager on every GUI event during play, both for its isOpen and
    /// isMayTouch gates and for applying forces.
    /// </summary>
    public static void SetBallManager(BallManager ptr)
    {
        BallManager = ptr;
    }

    ///触摸管理类
    public static TouchManager TouchManager { get; private set; }

    public static void SetTouchManager(TouchManager ptr)
    {
        TouchManager = ptr;
    }


    ///ui管理类
    public static UIManager UIManager { get; private set; }
    public static void SetUIManager(UIManager ptr)
    {
        UIManager = ptr;
    }

    ///酒瓶管理类
    public static BottleManager BottleManager { get; private set; }

    public static void SetBottleManager(BottleManager ptr)
    {
        BottleManager = ptr;
    }

    ///粒子特效管理类
    public static EffectManager EffectManager { get; private set; }

    public static void SetEffectManager(EffectManager ptr)
    {
        EffectManager = ptr;
    }

    ///声音管理类
    public static SoundManager SoundManager { get; private set; }

    public static void SetSoundManager(SoundManager ptr)
    {
        SoundManager = ptr;
    }

    ///商店管理类
    public static ShopManager ShopManager { get; private set; }

    public static void SetShopManager(ShopManager ptr)
    {
        ShopManager = ptr;
    }

    ///小球阴影管理类
    public static BallShadowManager BallShadowManager { get; private set; }

    public static void SetBallShadowManager(BallShadowManager ptr)
    {
        BallShadowManager = ptr;
    }

    ///主界面动画
    public static MainPanelAni MainPanelAni { get; private set; }

    public static void SetMainPanelAni(MainPanelAni ptr)
    {
        MainPanelAni = ptr;
    }

    ///shader管理类
    public static ShaderManager ShaderManager { get; private set; }

    public static void SetShaderManager(ShaderManager ptr)
    {
        ShaderManager = ptr;
    }
}
