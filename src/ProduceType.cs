/// <summary>
/// Production kinds sent with GetProduce / TakeProduce / RecoveryProduce (0 collects all three).
/// </summary>
public enum ProduceType
{
    MONEY = 1,
    FOOD = 2,
    SOLDIER = 3,
}
