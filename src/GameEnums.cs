/*
 * Gathers the game's shared enumerations plus two callback contracts. IListener lets components
 * receive EVENT_TYPE notifications along with the sending component and an optional Unity object
 * payload, and MyDelegate takes a gp.Option. Several enums carry explicit numeric values: some are
 * bit values meant to be combined, and others share numbers so that one enum can be cast to
 * another.
 */
using System;
using UnityEngine;

public enum BuildingNameType
{
    NONE,
    ZIZHAI,
    EX,
    SISTER,
    FRIEND1,
    CHICKEN_STORE,
    PRODUCT_STORE,
    BOOK_STORE,
    PARK,
    TEA_SHOP,
    MOVIE_PLACE,
    COMMUNITY_CENTER,
    SPORTS_GROUND,
    SPORTS_STORE,
    PRIMARY_SCHOOL
}

public enum BuildingState
{
    Not_Unlocked,
    Wait_Unlocked,
    Unlocked
}

/// <summary>
/// Each member is a distinct power of two, so tap kinds can be OR-ed into one value and tested with
/// bitwise AND even though the enum has no Flags attribute; for example, Work | Store is 24.
/// </summary>
public enum BuildingTapType
{
    None = 0,
    SelfHome = 1,
    Building = 2,
    Mission = 4,
    Work = 8,
    Store = 16,
    Box = 32,
    CashBox = 64,
    Seal = 128,
    Randomthing = 256,
    People = 512,
    Item = 1024,
    Magic = 2048,
    Course = 4096,
    Training = 8192,
    ChapterEnd = 16384,
    GainBuff = 32768
}

public enum BuildingType
{
    AutoGain,
    ImproveGain,
    SelfHome,
    Work,
    Store,
    BookStore
}

public enum ChapLoadType
{
    ToNext,
    ReplayNow,
    ReplayGame
}

public enum ChapTarget
{
    None,
    Love,
    Work,
    Magic,
    Freedom
}

/// <summary>
/// Chapter members equal their chapter number, so a ChapType casts straight to and from 1 to 5; Pre
/// is -1, which places it below None in numeric order.
/// </summary>
public enum ChapType
{
    None = 0,
    Chap1 = 1,
    Chap2 = 2,
    Chap3 = 3,
    Chap4 = 4,
    Chap5 = 5,
    Pre = -1
}

/// <summary>
/// Bit values start at 2, so None (0) is the only value with no condition set; Product | Magic is
/// 12.
/// </summary>
[Flags]
public enum ConditionType
{
    None = 0,
    Value = 2,
    Product = 4,
    Magic = 8
}

/// <summary>
/// Hide, Show and Show_Detail are 0 to 2 and End is 10, so numeric comparisons order End after all
/// the others.
/// </summary>
public enum CurrentRTType
{
    Hide = 0,
    Show = 1,
    Show_Detail = 2,
    End = 10
}

public enum EVENT_TYPE
{
    RELOAD_UI,
    RELOAD_POPUP,
    FORBID_INTERACTION,
    ALLOW_INTERACTION,
    SHOW_MISSION_DIALOGUE,
    SHOW_RANDOM_THING_DIALOGUE,
    SHOW_RANDOM_THING_DIALOGUE_OPTION,
    SHOW_LOGIN_BTN,
    HIDE_LOGIN_BTN,
    LOGIN_SUCCESS,
    LOGIN_FAILURE,
    UPDATE_COIN,
    UPDATE_CASH,
    UPDATE_OPPO,
    UPDATE_PROP,
    SHOW_RED_POINT,
    SHOW_ME_PANEL,
    SHOW_TEST_MODULE,
    HIDE_TEST_MODULE,
    UPDATE_BUTTON_STATE,
    SHOW_BUILDING_POPUP,
    MOVE_OUT_BUILDING_POPUP,
    MOVE_IN_BUILDING_POPUP,
    SHOW_OFFLINE_GAIN_POPUP,
    HIDE_ALL_POPUP,
    SHOW_SETTING_POPUP,
    SHOW_ACHIEVEMENT_POPUP,
    SHOW_TEST_POPUP,
    SHOW_MAGIC_POPUP,
    SHOW_RN_AUTH_POPUP,
    LEVEL_START,
    LEVEL_END,
    GAME_START,
    GAME_END,
    MISSION_START,
    MISSION_END,
    SET_CHAPTER_TARGET,
    SCENE_LOADED,
    LOADING_FADE_IN,
    LOADING_FADE_OUT,
    SELF_HOME_ANIM,
    SECOND_BUILD_ANIM,
    SET_SPRITE_NORMAL,
    SHOW_GAIN_BUFF_TIPS,
    HIDE_GAIN_BUFF_TIPS,
    ACTIVE_ACHIEVEMENT,
    GUIDE_START,
    GUIDE_END,
    GUIDE_STEP_START,
    GUIDE_STEP_END,
    MAIN_MISSION_FINISHED,
    INFO_JUST_INFO,
    INFO_WITH_NOTHING,
    INFO_WITH_RELOAD,
    INFO_WITH_END,
    ADD_PEOPLE_HEART,
    ACTIVE_PEOPLE,
    WORK_CHANGE_ERAN,
    ACTIVE_RANDOM_THING,
    ACITVE_RANDOM_THING_TO_FIRST,
    UPDATE_RANDOM_THING,
    GET_ITEM,
    GET_MAGIC,
    ADD_PROP,
    RELOAD_PEOPLE,
    RELOAD_PRODUCT,
    ACTIVE_COURSE,
    TRIGGER_ENDING,
    USE_MGAIC,
    UPDATE_CHAP_TARGET,
    USE_MAGIC_ANIM
}

public interface IListener
{
    /// <summary>
    /// param defaults to null, so events without a payload can be raised with just the type and the
    /// sender.
    /// </summary>
    void OnEvent(EVENT_TYPE eventType, Component sender, UnityEngine.Object param = null);
}

/// <summary>
/// The values match PropType's numbers (0, 1, 4), so casting between the two enums keeps Prop_A,
/// Prop_B and Prop_C aligned.
/// </summary>
public enum LevelOneType
{
    Prop_A = 0,
    Prop_B = 1,
    Prop_C = 4
}

public enum MainResourceType
{
    Coin,
    Oppo,
    Cash
}

public enum MissionEndType
{
    MissionDialogueEnd,
    BeBeginnerMagician
}

public enum MissionTriggerType
{
    BuildingLevel
}

public enum MusicType
{
    BOOK_AND_SETTING,
    CLICK_POP,
    CLICK_CLOSE,
    BUILDING_LEVEL_ONE,
    ACHIEVE_GET,
    USE_MAGIC
}

public delegate void MyDelegate(gp.Option inOption);

public enum OptionType
{
    None,
    Hide,
    Show,
    Always
}

public enum PeopleKey
{
    None,
    nephew,
    ex,
    girl1,
    friend1,
    sister,
    chickenMan,
    ex_girl1,
    uncle,
    superUncle
}

public enum ProductState
{
    NOT_BUY,
    HAS_BUY,
    HAS_CONSUME,
    HAS_BUY_OTHER
}

public enum PropType
{
    Prop_A = 0,
    Prop_B = 1,
    Prop_C = 4
}

public enum RandomThingType
{
    Normal,
    Mission,
    Always
}

public enum ReleasePlatform
{
    None,
    TapTap
}

public enum TapShowPriority
{
    Low,
    Middle,
    High
}

public enum TimeType
{
    Morning,
    Afternoon,
    Evening
}

public enum TipsType
{
    None,
    Ads,
    End
}
