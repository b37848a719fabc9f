using System;

public enum AchievementType
{
    None,
    SinglePeopleGoodToX,   // 单个 人物 好感 >= x
    XChapterAllGoodToX,    // x 章节 所有 人物 好感 >= x   
    ReachXChapter,         // 到达 x 章节
    LookAllPeopleDialogue, // 与 所有 人物 对话 结束
    TotalReachXCoin,       // 累计 获得 x 嘤币
    HasXCash,              // 当前拥有 x 罗小黑币
    TotalXCash,            // 累计 获得 x 罗小黑币
    LearnAllMagic,         // 学习所有法术
    OneGameLearnAllMagic,  // 一周目学习所有法术
    OneGameBuyAllProduct,  // 一周目购买所有商品
    PropReachX,            // 技能达到x
    WorkXTime,             // 累计 工作 x 次，工作包含（工作，派单) 
    TrainingXTime,         // 累计 训练 x 次（训练，健身，游泳训练，记忆训练）
    ResolveXThingByMagic   // 累计 使用 魔术 解决问题 x 次
}

public enum AchievementListenerType
{
    None,
    GoodChange,
    CoinChange,
    CashChange,
    ChapterChange,
    Dialogue,
    LearnMagic,
    BuyProduct,
    PropChange,
    Work,
    Training,
    ResolveProblem
}

public enum AchievementDegree
{
    Beginner,
    Low,
    Middle,
    High
}

public enum AchievementEffectType
{
    None = 0,
    ClickGainValue = 1,
    ClickGainRate = 2,
    AutoGainRate = 4,
    OfflineGainTime = 5,
    TrainingPropA = 6,
    TrainingPropB = 7,
    TrainingPropC = 8,
    InitialPropA = 9,
    InitialPropB = 10,
    InitialPropC = 11,
    WorkGain = 12,
    InitialCash = 13,
    AllProductPriceRate = 14,
    BuyBookAllProp = 15,
    BuyBookPriceRate = 16,
    LearnMagicSpeedRate = 17,
    BuyDayCoinRate = 18,
    ChapterStartGain = 19
}

[Flags]
public enum AchievemnetFeature
{
    None = 0,
    Progress = 1,
    Advanced = 2
}
