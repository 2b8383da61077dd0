/// <summary>
/// Auto Generate, Do not Edit.
///

using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegisterReq")]
	  public class RegisterReq : global::ProtoBuf.IExtensible
	  {
		  private string _nickname;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nickname
		{
			get { return _nickname ?? ""; }
			set { _nickname = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nicknameSpecified
		{
			get { return _nickname != null; }
			set { if (value == (_nickname == null)) _nickname = value ? this.nickname : null; }
		}
		private bool ShouldSerializenickname() { return nicknameSpecified; }
		private void Resetnickname() { nicknameSpecified = false; }

		  private bool? _use_erating_login;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"use_erating_login", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool use_erating_login
		{
			get { return _use_erating_login ?? default(bool); }
			set { _use_erating_login = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool use_erating_loginSpecified
		{
			get { return _use_erating_login != null; }
			set { if (value == (_use_erating_login == null)) _use_erating_login = value ? this.use_erating_login : (bool?)null; }
		}
		private bool ShouldSerializeuse_erating_login() { return use_erating_loginSpecified; }
		private void Resetuse_erating_login() { use_erating_loginSpecified = false; }

		  private int? _erating_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"erating_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int erating_id
		{
			get { return _erating_id ?? default(int); }
			set { _erating_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool erating_idSpecified
		{
			get { return _erating_id != null; }
			set { if (value == (_erating_id == null)) _erating_id = value ? this.erating_id : (int?)null; }
		}
		private bool ShouldSerializeerating_id() { return erating_idSpecified; }
		private void Reseterating_id() { erating_idSpecified = false; }

		  private string _erating_account;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"erating_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string erating_account
		{
			get { return _erating_account ?? ""; }
			set { _erating_account = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool erating_accountSpecified
		{
			get { return _erating_account != null; }
			set { if (value == (_erating_account == null)) _erating_account = value ? this.erating_account : null; }
		}
		private bool ShouldSerializeerating_account() { return erating_accountSpecified; }
		private void Reseterating_account() { erating_accountSpecified = false; }

		  private ERATING_PLATFORM? _erating_platform;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"erating_platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ERATING_PLATFORM erating_platform
		{
			get { return _erating_platform ?? ERATING_PLATFORM.PLATFORM_TYEP_91; }
			set { _erating_platform = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool erating_platformSpecified
		{
			get { return _erating_platform != null; }
			set { if (value == (_erating_platform == null)) _erating_platform = value ? this.erating_platform : (ERATING_PLATFORM?)null; }
		}
		private bool ShouldSerializeerating_platform() { return erating_platformSpecified; }
		private void Reseterating_platform() { erating_platformSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegisterRes")]
	  public class RegisterRes : global::ProtoBuf.IExtensible
	  {

		  private STATUSCODE? _status_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			get { return _status_code ?? STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
			get { return _status_code != null; }
			set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
		}
		private bool ShouldSerializestatus_code() { return status_codeSpecified; }
		private void Resetstatus_code() { status_codeSpecified = false; }

		  private int _userid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int userid
		{
			get { return _userid; }
			set { _userid = value; }
		}
		  private string _password;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string password
		{
			get { return _password; }
			set { _password = value; }
		}
		  private int? _erating_code;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"erating_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int erating_code
		{
			get { return _erating_code ?? default(int); }
			set { _erating_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool erating_codeSpecified
		{
			get { return _erating_code != null; }
			set { if (value == (_erating_code == null)) _erating_code = value ? this.erating_code : (int?)null; }
		}
		private bool ShouldSerializeerating_code() { return erating_codeSpecified; }
		private void Reseterating_code() { erating_codeSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveFriendReq")]
	  public class RemoveFriendReq : global::ProtoBuf.IExtensible
	  {

		  private int? _userid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int userid
		{
			get { return _userid ?? default(int); }
			set { _userid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool useridSpecified
		{
			get { return _userid != null; }
			set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
		}
		private bool ShouldSerializeuserid() { return useridSpecified; }
		private void Resetuserid() { useridSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveFriendRes")]
	  public class RemoveFriendRes : global::ProtoBuf.IExtensible
	  {

		  private STATUSCODE? _status_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			get { return _status_code ?? STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
			get { return _status_code != null; }
			set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
		}
		private bool ShouldSerializestatus_code() { return status_codeSpecified; }
		private void Resetstatus_code() { status_codeSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveMailReq")]
	  public class RemoveMailReq : global::ProtoBuf.IExtensible
	  {

		  private int _mailid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mailid
		{
			get { return _mailid; }
			set { _mailid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveMailRes")]
	  public class RemoveMailRes : global::ProtoBuf.IExtensible
	  {

		  private STATUSCODE? _status_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			get { return _status_code ?? STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
			get { return _status_code != null; }
			set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
		}
		private bool ShouldSerializestatus_code() { return status_codeSpecified; }
		private void Resetstatus_code() { status_codeSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleLevelUpReq")]
	  public class RoleLevelUpReq : global::ProtoBuf.IExtensible
	  {

		  private int _roleid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleLevelUpRes")]
	  public class RoleLevelUpRes : global::ProtoBuf.IExtensible
	  {

		  private STATUSCODE? _status_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			get { return _status_code ?? STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
			get { return _status_code != null; }
			set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
		}
		private bool ShouldSerializestatus_code() { return status_codeSpecified; }
		private void Resetstatus_code() { status_codeSpecified = false; }

		  private int? _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level ?? default(int); }
			set { _level = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool levelSpecified
		{
			get { return _level != null; }
			set { if (value == (_level == null)) _level = value ? this.level : (int?)null; }
		}
		private bool ShouldSerializelevel() { return levelSpecified; }
		private void Resetlevel() { levelSpecified = false; }

		  private int? _token;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int token
		{
			get { return _token ?? default(int); }
			set { _token = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool tokenSpecified
		{
			get { return _token != null; }
			set { if (value == (_token == null)) _token = value ? this.token : (int?)null; }
		}
		private bool ShouldSerializetoken() { return tokenSpecified; }
		private void Resettoken() { tokenSpecified = false; }

		  private int? _gold;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int gold
		{
			get { return _gold ?? default(int); }
			set { _gold = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool goldSpecified
		{
			get { return _gold != null; }
			set { if (value == (_gold == null)) _gold = value ? this.gold : (int?)null; }
		}
		private bool ShouldSerializegold() { return goldSpecified; }
		private void Resetgold() { goldSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleListReq")]
	  public class RoleListReq : global::ProtoBuf.IExtensible
	  {
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleListRes")]
	  public class RoleListRes : global::ProtoBuf.IExtensible
	  {

		  private STATUSCODE? _status_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			get { return _status_code ?? STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
			get { return _status_code != null; }
			set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
		}
		private bool ShouldSerializestatus_code() { return status_codeSpecified; }
		private void Resetstatus_code() { status_codeSpecified = false; }

		  private readonly global::System.Collections.Generic.List<OwnRole> _own_role = new global::System.Collections.Generic.List<OwnRole>();
		[global::ProtoBuf.ProtoMember(4, Name=@"own_role", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<OwnRole> own_role
		{
			get { return _own_role; }
		}

		  private readonly global::System.Collections.Generic.List<TryRole> _try_role = new global::System.Collections.Generic.List<TryRole>();
		[global::ProtoBuf.ProtoMember(5, Name=@"try_role", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TryRole> try_role
		{
			get { return _try_role; }
		}

		  private int _cur_own_roleid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cur_own_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cur_own_roleid
		{
			get { return _cur_own_roleid; }
			set { _cur_own_roleid = value; }
		}
		  private bool? _is_use_try_role;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_use_try_role", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_use_try_role
		{
			get { return _is_use_try_role ?? default(bool); }
			set { _is_use_try_role = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool is_use_try_roleSpecified
		{
			get { return _is_use_try_role != null; }
			set { if (value == (_is_use_try_role == null)) _is_use_try_role = value ? this.is_use_try_role : (bool?)null; }
		}
		private bool ShouldSerializeis_use_try_role() { return is_use_try_roleSpecified; }
		private void Resetis_use_try_role() { is_use_try_roleSpecified = false; }

		  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OwnRole")]
		  public class OwnRole : global::ProtoBuf.IExtensible
		  {

			  private int _roleid;
			[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int roleid
			{
				get { return _roleid; }
				set { _roleid = value; }
			}
			  private int _level;
			[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int level
			{
				get { return _level; }
				set { _level = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
		  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TryRole")]
		  public class TryRole : global::ProtoBuf.IExtensible
		  {

			  private int? _roleid;
			[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int roleid
			{
				get { return _roleid ?? default(int); }
				set { _roleid = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool roleidSpecified
			{
				get { return _roleid != null; }
				set { if (value == (_roleid == null)) _roleid = value ? this.roleid : (int?)null; }
			}
			private bool ShouldSerializeroleid() { return roleidSpecified; }
			private void Resetroleid() { roleidSpecified = false; }

			  private int? _level;
			[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int level
			{
				get { return _level ?? default(int); }
				set { _level = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool levelSpecified
			{
				get { return _level != null; }
				set { if (value == (_level == null)) _level = value ? this.level : (int?)null; }
			}
			private bool ShouldSerializelevel() { return levelSpecified; }
			private void Resetlevel() { levelSpecified = false; }

			  private int? _try_num;
			[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"try_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int try_num
			{
				get { return _try_num ?? default(int); }
				set { _try_num = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool try_numSpecified
			{
				get { return _try_num != null; }
				set { if (value == (_try_num == null)) _try_num = value ? this.try_num : (int?)null; }
			}
			private bool ShouldSerializetry_num() { return try_numSpecified; }
			private void Resettry_num() { try_numSpecified = false; }

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

}
