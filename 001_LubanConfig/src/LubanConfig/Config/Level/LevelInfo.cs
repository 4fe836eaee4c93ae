/// <summary>
/// Holds one row of the level table: an id, icon and title strings, and integer stats, recovery
/// amounts, costs and a reward. FitnessNode reads strength_cost, weight_cost and reward from it,
/// and the constructor copies each argument into the property of the same name.
/// </summary>
public class LevelInfo
{
    public int id { get; set; }
    public string icon { get; set; }
    public string title { get; set; }
    public int strength { get; set; }
    public int weight { get; set; }
    public int eat_recover { get; set; }
    public int sleep_recover { get; set; }
    public int weight_cost { get; set; }
    public int strength_cost { get; set; }
    public int eat_food_cost { get; set; }
    public int reward { get; set; }
    public LevelInfo(int id, string icon, string title, int strength, int weight, int eat_recover, int sleep_recover, int weight_cost, int strength_cost, int eat_food_cost, int reward)
    {
        this.id = id;
        this.icon = icon;
        this.title = title;
        this.strength = strength;
        this.weight = weight;
        this.eat_recover = eat_recover;
        this.sleep_recover = sleep_recover;
        this.weight_cost = weight_cost;
        this.strength_cost = strength_cost;
        this.eat_food_cost = eat_food_cost;
        this.reward = reward;
    }

}
