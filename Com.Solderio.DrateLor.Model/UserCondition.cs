namespace Com.Solderio.DrateLor.Model {
    
    /// <summary>
    /// 用户查询条件，原样传给仓储。
    /// </summary>
    public class UserCondition {
    }
}
