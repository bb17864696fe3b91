namespace Com.Solderio.DrateLor.Model {
    
    /// <summary>
    /// 图书信息，UsersLogic.AddBook 的参数类型。
    /// </summary>
    public class BookInfo {
    }
}
