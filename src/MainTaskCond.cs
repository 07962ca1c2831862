/// <summary>
/// Main task types (the shared task condition numbering).
/// </summary>
public enum MainTaskCond
{
    AddHeroLearningSeat = 31,
    SubRolePowerUpgrade = 3,
    ClickVisitNumber = 10,
    CompleteMarriageNumber = 15,
    TrainOwnSon = 16,
    SubChildrenNumberIncr = 17,
    GreetGirl = 25,
}
