namespace WordHTML {
    internal class SQLiteClass {
    }
}
