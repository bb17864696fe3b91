/*
 * Entity Framework object context for the BookManage model, providing queries and saves over the
 * UserInfoes entity set.
 */
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

[assembly: EdmSchemaAttribute()]

namespace Com.Solderio.DrateLor.Model {
    
    /// <summary>
    /// 实体库：连接字符串 BookManageEntities，元数据见 BookManage.csdl/.ssdl/.msl。
    /// </summary>
    public class BookManageEntities : ObjectContext {
        public BookManageEntities() : base("name=BookManageEntities", "BookManageEntities") {
        }
        
        public ObjectSet<UserInfo> UserInfoes {
            get {
                // The set is created on first read and cached, so every later read returns the
                // same ObjectSet tied to this context.
                if (_UserInfoes == null) {
                    _UserInfoes = CreateObjectSet<UserInfo>("UserInfoes");
                }
                return _UserInfoes;
            }
        }
        private ObjectSet<UserInfo> _UserInfoes;
    }
}
