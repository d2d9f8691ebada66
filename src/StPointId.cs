/// <summary>
/// Five stat-point identifiers, followed by NUM, which gives their count.
/// </summary>
public class StPointId {

    public enum ID {
        POW,
        VIT,
        INT,
        SPD,
        LUK,

        NUM,
    }
}
