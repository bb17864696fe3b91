using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Com.Solderio.DrateLor.Model {
    
    #region 实体
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BookManageModel", Name="UserInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UserInfo : EntityObject {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 UserInfo 对象。
        /// </summary>
        /// <param name="id">ID 初始值。</param>
        public static UserInfo CreateUserInfo(string id) {
            UserInfo userInfo = new UserInfo();
            userInfo.ID = id;
            return userInfo;
        }
        #endregion
        #region 基元属性
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private string _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UserName {
            get {
                return _UserName;
            }
            set {
                ReportPropertyChanging("UserName");
                _UserName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserName");
            }
        }
        private string _UserName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UserPwd {
            get {
                return _UserPwd;
            }
            set {
                ReportPropertyChanging("UserPwd");
                _UserPwd = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserPwd");
            }
        }
        private string _UserPwd;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string RealName {
            get {
                return _RealName;
            }
            set {
                ReportPropertyChanging("RealName");
                _RealName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RealName");
            }
        }
        private string _RealName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DepartName {
            get {
                return _DepartName;
            }
            set {
                ReportPropertyChanging("DepartName");
                _DepartName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DepartName");
            }
        }
        private string _DepartName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TelNO {
            get {
                return _TelNO;
            }
            set {
                ReportPropertyChanging("TelNO");
                _TelNO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TelNO");
            }
        }
        private string _TelNO;
        #endregion
    }
    #endregion
}
