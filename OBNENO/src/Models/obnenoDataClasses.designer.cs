#pragma warning disable 1591

namespace OBNENO.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Candidate")]
	public class Candidate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _TCK;
		
		private int _candidateType;
		
		private System.Nullable<int> _partyID;
		
		private System.Nullable<int> _partyCandidateRowNo;
		
		private int _electionID;
		
		private int _cityID;
		
		private int _districtID;
		
		private int _townID;
		
		private int _mahalleID;
		
		private string _vaatler;
		
		private string _ozgecmis;
		
		private System.Data.Linq.Binary _image;
		
		private string _imageName;
		
		private string _imageContentType;
		
		private EntitySet<CollectedVote> _CollectedVotes;

		private EntityRef<CandidateType> _CandidateType1;

		private EntityRef<City> _City;

		private EntityRef<District> _District;

		private EntityRef<Election> _Election;

		private EntityRef<Mahalle> _Mahalle;

		private EntityRef<PoliticalParty> _PoliticalParty;

		private EntityRef<Town> _Town;

		private EntityRef<Voter> _Voter;
		
		public Candidate()
		{
			this._CollectedVotes = new EntitySet<CollectedVote>(new Action<CollectedVote>(this.attach_CollectedVotes), new Action<CollectedVote>(this.detach_CollectedVotes));
			this._CandidateType1 = default(EntityRef<CandidateType>);
			this._City = default(EntityRef<City>);
			this._District = default(EntityRef<District>);
			this._Election = default(EntityRef<Election>);
			this._Mahalle = default(EntityRef<Mahalle>);
			this._PoliticalParty = default(EntityRef<PoliticalParty>);
			this._Town = default(EntityRef<Town>);
			this._Voter = default(EntityRef<Voter>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TCK", DbType="NChar(11) NOT NULL", CanBeNull=false)]
		public string TCK
		{
			get
			{
				return this._TCK;
			}
			set
			{
				if ((this._TCK != value))
				{
					if (this._Voter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TCK = value;
					this.SendPropertyChanged("TCK");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_candidateType", DbType="Int NOT NULL")]
		public int candidateType
		{
			get
			{
				return this._candidateType;
			}
			set
			{
				if ((this._candidateType != value))
				{
					if (this._CandidateType1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._candidateType = value;
					this.SendPropertyChanged("candidateType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partyID", DbType="Int")]
		public System.Nullable<int> partyID
		{
			get
			{
				return this._partyID;
			}
			set
			{
				if ((this._partyID != value))
				{
					if (this._PoliticalParty.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._partyID = value;
					this.SendPropertyChanged("partyID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partyCandidateRowNo", DbType="Int")]
		public System.Nullable<int> partyCandidateRowNo
		{
			get
			{
				return this._partyCandidateRowNo;
			}
			set
			{
				if ((this._partyCandidateRowNo != value))
				{
					this.SendPropertyChanging();
					this._partyCandidateRowNo = value;
					this.SendPropertyChanged("partyCandidateRowNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_electionID", DbType="Int NOT NULL")]
		public int electionID
		{
			get
			{
				return this._electionID;
			}
			set
			{
				if ((this._electionID != value))
				{
					if (this._Election.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._electionID = value;
					this.SendPropertyChanged("electionID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cityID", DbType="Int NOT NULL")]
		public int cityID
		{
			get
			{
				return this._cityID;
			}
			set
			{
				if ((this._cityID != value))
				{
					if (this._City.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._cityID = value;
					this.SendPropertyChanged("cityID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_districtID", DbType="Int NOT NULL")]
		public int districtID
		{
			get
			{
				return this._districtID;
			}
			set
			{
				if ((this._districtID != value))
				{
					if (this._District.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._districtID = value;
					this.SendPropertyChanged("districtID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_townID", DbType="Int NOT NULL")]
		public int townID
		{
			get
			{
				return this._townID;
			}
			set
			{
				if ((this._townID != value))
				{
					if (this._Town.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._townID = value;
					this.SendPropertyChanged("townID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mahalleID", DbType="Int NOT NULL")]
		public int mahalleID
		{
			get
			{
				return this._mahalleID;
			}
			set
			{
				if ((this._mahalleID != value))
				{
					if (this._Mahalle.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._mahalleID = value;
					this.SendPropertyChanged("mahalleID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vaatler", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string vaatler
		{
			get
			{
				return this._vaatler;
			}
			set
			{
				if ((this._vaatler != value))
				{
					this.SendPropertyChanging();
					this._vaatler = value;
					this.SendPropertyChanged("vaatler");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ozgecmis", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string ozgecmis
		{
			get
			{
				return this._ozgecmis;
			}
			set
			{
				if ((this._ozgecmis != value))
				{
					this.SendPropertyChanging();
					this._ozgecmis = value;
					this.SendPropertyChanged("ozgecmis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_image", DbType="Image NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary image
		{
			get
			{
				return this._image;
			}
			set
			{
				if ((this._image != value))
				{
					this.SendPropertyChanging();
					this._image = value;
					this.SendPropertyChanged("image");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_imageName", DbType="NVarChar(400)")]
		public string imageName
		{
			get
			{
				return this._imageName;
			}
			set
			{
				if ((this._imageName != value))
				{
					this.SendPropertyChanging();
					this._imageName = value;
					this.SendPropertyChanged("imageName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_imageContentType", DbType="NVarChar(50)")]
		public string imageContentType
		{
			get
			{
				return this._imageContentType;
			}
			set
			{
				if ((this._imageContentType != value))
				{
					this.SendPropertyChanging();
					this._imageContentType = value;
					this.SendPropertyChanged("imageContentType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Candidate_CollectedVote", Storage="_CollectedVotes", ThisKey="id", OtherKey="candidateID")]
		public EntitySet<CollectedVote> CollectedVotes
		{
			get
			{
				return this._CollectedVotes;
			}
			set
			{
				this._CollectedVotes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CandidateType_Candidate", Storage="_CandidateType1", ThisKey="candidateType", OtherKey="id", IsForeignKey=true)]
		public CandidateType CandidateType1
		{
			get
			{
				return this._CandidateType1.Entity;
			}
			set
			{
				CandidateType previousValue = this._CandidateType1.Entity;
				if (((previousValue != value) 
							|| (this._CandidateType1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CandidateType1.Entity = null;
						previousValue.Candidates.Remove(this);
					}
					this._CandidateType1.Entity = value;
					if ((value != null))
					{
						value.Candidates.Add(this);
						this._candidateType = value.id;
					}
					else
					{
						this._candidateType = default(int);
					}
					this.SendPropertyChanged("CandidateType1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="City_Candidate", Storage="_City", ThisKey="cityID", OtherKey="id", IsForeignKey=true)]
		public City City
		{
			get
			{
				return this._City.Entity;
			}
			set
			{
				City previousValue = this._City.Entity;
				if (((previousValue != value) 
							|| (this._City.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._City.Entity = null;
						previousValue.Candidates.Remove(this);
					}
					this._City.Entity = value;
					if ((value != null))
					{
						value.Candidates.Add(this);
						this._cityID = value.id;
					}
					else
					{
						this._cityID = default(int);
					}
					this.SendPropertyChanged("City");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="District_Candidate", Storage="_District", ThisKey="districtID", OtherKey="id", IsForeignKey=true)]
		public District District
		{
			get
			{
				return this._District.Entity;
			}
			set
			{
				District previousValue = this._District.Entity;
				if (((previousValue != value) 
							|| (this._District.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._District.Entity = null;
						previousValue.Candidates.Remove(this);
					}
					this._District.Entity = value;
					if ((value != null))
					{
						value.Candidates.Add(this);
						this._districtID = value.id;
					}
					else
					{
						this._districtID = default(int);
					}
					this.SendPropertyChanged("District");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Election_Candidate", Storage="_Election", ThisKey="electionID", OtherKey="id", IsForeignKey=true)]
		public Election Election
		{
			get
			{
				return this._Election.Entity;
			}
			set
			{
				Election previousValue = this._Election.Entity;
				if (((previousValue != value) 
							|| (this._Election.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Election.Entity = null;
						previousValue.Candidates.Remove(this);
					}
					this._Election.Entity = value;
					if ((value != null))
					{
						value.Candidates.Add(this);
						this._electionID = value.id;
					}
					else
					{
						this._electionID = default(int);
					}
					this.SendPropertyChanged("Election");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Mahalle_Candidate", Storage="_Mahalle", ThisKey="mahalleID", OtherKey="id", IsForeignKey=true)]
		public Mahalle Mahalle
		{
			get
			{
				return this._Mahalle.Entity;
			}
			set
			{
				Mahalle previousValue = this._Mahalle.Entity;
				if (((previousValue != value) 
							|| (this._Mahalle.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Mahalle.Entity = null;
						previousValue.Candidates.Remove(this);
					}
					this._Mahalle.Entity = value;
					if ((value != null))
					{
						value.Candidates.Add(this);
						this._mahalleID = value.id;
					}
					else
					{
						this._mahalleID = default(int);
					}
					this.SendPropertyChanged("Mahalle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PoliticalParty_Candidate", Storage="_PoliticalParty", ThisKey="partyID", OtherKey="id", IsForeignKey=true)]
		public PoliticalParty PoliticalParty
		{
			get
			{
				return this._PoliticalParty.Entity;
			}
			set
			{
				PoliticalParty previousValue = this._PoliticalParty.Entity;
				if (((previousValue != value) 
							|| (this._PoliticalParty.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PoliticalParty.Entity = null;
						previousValue.Candidates.Remove(this);
					}
					this._PoliticalParty.Entity = value;
					if ((value != null))
					{
						value.Candidates.Add(this);
						this._partyID = value.id;
					}
					else
					{
						this._partyID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PoliticalParty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Town_Candidate", Storage="_Town", ThisKey="townID", OtherKey="id", IsForeignKey=true)]
		public Town Town
		{
			get
			{
				return this._Town.Entity;
			}
			set
			{
				Town previousValue = this._Town.Entity;
				if (((previousValue != value) 
							|| (this._Town.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Town.Entity = null;
						previousValue.Candidates.Remove(this);
					}
					this._Town.Entity = value;
					if ((value != null))
					{
						value.Candidates.Add(this);
						this._townID = value.id;
					}
					else
					{
						this._townID = default(int);
					}
					this.SendPropertyChanged("Town");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Voter_Candidate", Storage="_Voter", ThisKey="TCK", OtherKey="TCK", IsForeignKey=true)]
		public Voter Voter
		{
			get
			{
				return this._Voter.Entity;
			}
			set
			{
				Voter previousValue = this._Voter.Entity;
				if (((previousValue != value) 
							|| (this._Voter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Voter.Entity = null;
						previousValue.Candidates.Remove(this);
					}
					this._Voter.Entity = value;
					if ((value != null))
					{
						value.Candidates.Add(this);
						this._TCK = value.TCK;
					}
					else
					{
						this._TCK = default(string);
					}
					this.SendPropertyChanged("Voter");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_CollectedVotes(CollectedVote entity)
		{
			this.SendPropertyChanging();
			entity.Candidate = this;
		}
		
		private void detach_CollectedVotes(CollectedVote entity)
		{
			this.SendPropertyChanging();
			entity.Candidate = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserStatus")]
	public class UserStatus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		public const int Approved = OBNENO.Constants.USER_STATUS_ACTIVE;
		
		public const int Rejected = OBNENO.Constants.USER_STATUS_DENIED;
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _name;
		
		private EntitySet<User> _Users;
		
		public UserStatus()
		{
			this._Users = new EntitySet<User>(new Action<User>(this.attach_Users), new Action<User>(this.detach_Users));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserStatus_User", Storage="_Users", ThisKey="id", OtherKey="Status")]
		public EntitySet<User> Users
		{
			get
			{
				return this._Users;
			}
			set
			{
				this._Users.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Users(User entity)
		{
			this.SendPropertyChanging();
			entity.UserStatus = this;
		}
		
		private void detach_Users(User entity)
		{
			this.SendPropertyChanging();
			entity.UserStatus = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.[User]")]
	public class User : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _voterIdentityNumber;
		
		private string _password;
		
		private string _TCK;
		
		private int _userType;
		
		private string _telNo;
		
		private string _email;
		
		private string _address;
		
		private int _Status;
		
		private EntityRef<UserStatus> _UserStatus;

		private EntityRef<UserType> _UserType1;

		private EntityRef<Voter> _Voter;

		public User()
		{
			this._UserStatus = default(EntityRef<UserStatus>);
			this._UserType1 = default(EntityRef<UserType>);
			this._Voter = default(EntityRef<Voter>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_voterIdentityNumber", DbType="NChar(11) NOT NULL", CanBeNull=false)]
		public string voterIdentityNumber
		{
			get
			{
				return this._voterIdentityNumber;
			}
			set
			{
				if ((this._voterIdentityNumber != value))
				{
					this.SendPropertyChanging();
					this._voterIdentityNumber = value;
					this.SendPropertyChanged("voterIdentityNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_password", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string password
		{
			get
			{
				return this._password;
			}
			set
			{
				if ((this._password != value))
				{
					this.SendPropertyChanging();
					this._password = value;
					this.SendPropertyChanged("password");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TCK", DbType="NChar(11) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string TCK
		{
			get
			{
				return this._TCK;
			}
			set
			{
				if ((this._TCK != value))
				{
					if (this._Voter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TCK = value;
					this.SendPropertyChanged("TCK");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userType", DbType="Int NOT NULL")]
		public int userType
		{
			get
			{
				return this._userType;
			}
			set
			{
				if ((this._userType != value))
				{
					if (this._UserType1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._userType = value;
					this.SendPropertyChanged("userType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_telNo", DbType="NChar(10)")]
		public string telNo
		{
			get
			{
				return this._telNo;
			}
			set
			{
				if ((this._telNo != value))
				{
					this.SendPropertyChanging();
					this._telNo = value;
					this.SendPropertyChanged("telNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="NVarChar(30)")]
		public string email
		{
			get
			{
				return this._email;
			}
			set
			{
				if ((this._email != value))
				{
					this.SendPropertyChanging();
					this._email = value;
					this.SendPropertyChanged("email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_address", DbType="NVarChar(500)")]
		public string address
		{
			get
			{
				return this._address;
			}
			set
			{
				if ((this._address != value))
				{
					this.SendPropertyChanging();
					this._address = value;
					this.SendPropertyChanged("address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL")]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					if (this._UserStatus.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserStatus_User", Storage="_UserStatus", ThisKey="Status", OtherKey="id", IsForeignKey=true)]
		public UserStatus UserStatus
		{
			get
			{
				return this._UserStatus.Entity;
			}
			set
			{
				UserStatus previousValue = this._UserStatus.Entity;
				if (((previousValue != value) 
							|| (this._UserStatus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UserStatus.Entity = null;
						previousValue.Users.Remove(this);
					}
					this._UserStatus.Entity = value;
					if ((value != null))
					{
						value.Users.Add(this);
						this._Status = value.id;
					}
					else
					{
						this._Status = default(int);
					}
					this.SendPropertyChanged("UserStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserType_User", Storage="_UserType1", ThisKey="userType", OtherKey="id", IsForeignKey=true)]
		public UserType UserType1
		{
			get
			{
				return this._UserType1.Entity;
			}
			set
			{
				UserType previousValue = this._UserType1.Entity;
				if (((previousValue != value) 
							|| (this._UserType1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UserType1.Entity = null;
						previousValue.Users.Remove(this);
					}
					this._UserType1.Entity = value;
					if ((value != null))
					{
						value.Users.Add(this);
						this._userType = value.id;
					}
					else
					{
						this._userType = default(int);
					}
					this.SendPropertyChanged("UserType1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Voter_User", Storage="_Voter", ThisKey="TCK", OtherKey="TCK", IsForeignKey=true)]
		public Voter Voter
		{
			get
			{
				return this._Voter.Entity;
			}
			set
			{
				Voter previousValue = this._Voter.Entity;
				if (((previousValue != value) 
							|| (this._Voter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Voter.Entity = null;
						previousValue.User = null;
					}
					this._Voter.Entity = value;
					if ((value != null))
					{
						value.User = this;
						this._TCK = value.TCK;
					}
					else
					{
						this._TCK = default(string);
					}
					this.SendPropertyChanged("Voter");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
