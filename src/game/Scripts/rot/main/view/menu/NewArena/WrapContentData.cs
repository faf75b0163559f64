// One row's data in a wrapped (recycled) list: leaderboards, records, messages and gifts derive from it.
public class WrapContentData
{
}
