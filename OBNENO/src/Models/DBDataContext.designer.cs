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

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="OBNENO")]
	public partial class DBDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public DBDataContext() : 
				base(CreateConnection(), mappingSource)
		{
		}
		
		public System.Data.Linq.Table<Election> Elections
		{
			get
			{
				return this.GetTable<Election>();
			}
		}
		
		public System.Data.Linq.Table<ElectionType> ElectionTypes
		{
			get
			{
				return this.GetTable<ElectionType>();
			}
		}
		
		public System.Data.Linq.Table<CandidateType> CandidateTypes
		{
			get
			{
				return this.GetTable<CandidateType>();
			}
		}
		
		public System.Data.Linq.Table<City> Cities
		{
			get
			{
				return this.GetTable<City>();
			}
		}
		
		public System.Data.Linq.Table<District> Districts
		{
			get
			{
				return this.GetTable<District>();
			}
		}
		
		public System.Data.Linq.Table<Town> Towns
		{
			get
			{
				return this.GetTable<Town>();
			}
		}
		
		public System.Data.Linq.Table<Mahalle> Mahalles
		{
			get
			{
				return this.GetTable<Mahalle>();
			}
		}
		
		public System.Data.Linq.Table<PoliticalParty> PoliticalParties
		{
			get
			{
				return this.GetTable<PoliticalParty>();
			}
		}
		
		public System.Data.Linq.Table<Candidate> Candidates
		{
			get
			{
				return this.GetTable<Candidate>();
			}
		}
		
		public System.Data.Linq.Table<User> Users
		{
			get
			{
				return this.GetTable<User>();
			}
		}
		
		public System.Data.Linq.Table<Voter> Voters
		{
			get
			{
				return this.GetTable<Voter>();
			}
		}
		
		public System.Data.Linq.Table<StationSupervisor> StationSupervisors
		{
			get
			{
				return this.GetTable<StationSupervisor>();
			}
		}
		
		public System.Data.Linq.Table<SupervisorHash> SupervisorHashes
		{
			get
			{
				return this.GetTable<SupervisorHash>();
			}
		}
		
		public System.Data.Linq.Table<CollectedVote> CollectedVotes
		{
			get
			{
				return this.GetTable<CollectedVote>();
			}
		}
		
		public System.Data.Linq.Table<VoteLog> VoteLogs
		{
			get
			{
				return this.GetTable<VoteLog>();
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Election")]
	public class Election : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private int _electionType;
		
		private System.DateTime _date;
		
		private bool _isActive;
		
		private EntitySet<Candidate> _Candidates;
		
		private EntityRef<ElectionType> _ElectionType1;
		
		public Election()
		{
			this._Candidates = new EntitySet<Candidate>(new Action<Candidate>(this.attach_Candidates), new Action<Candidate>(this.detach_Candidates));
			this._ElectionType1 = default(EntityRef<ElectionType>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_electionType", DbType="Int NOT NULL")]
		public int electionType
		{
			get
			{
				return this._electionType;
			}
			set
			{
				if ((this._electionType != value))
				{
					if (this._ElectionType1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._electionType = value;
					this.SendPropertyChanged("electionType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date", DbType="DateTime NOT NULL")]
		public System.DateTime date
		{
			get
			{
				return this._date;
			}
			set
			{
				if ((this._date != value))
				{
					this.SendPropertyChanging();
					this._date = value;
					this.SendPropertyChanged("date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isActive", DbType="Bit NOT NULL")]
		public bool isActive
		{
			get
			{
				return this._isActive;
			}
			set
			{
				if ((this._isActive != value))
				{
					this.SendPropertyChanging();
					this._isActive = value;
					this.SendPropertyChanged("isActive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Election_Candidate", Storage="_Candidates", ThisKey="id", OtherKey="electionID")]
		public EntitySet<Candidate> Candidates
		{
			get
			{
				return this._Candidates;
			}
			set
			{
				this._Candidates.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ElectionType_Election", Storage="_ElectionType1", ThisKey="electionType", OtherKey="id", IsForeignKey=true)]
		public ElectionType ElectionType1
		{
			get
			{
				return this._ElectionType1.Entity;
			}
			set
			{
				ElectionType previousValue = this._ElectionType1.Entity;
				if (((previousValue != value) 
							|| (this._ElectionType1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ElectionType1.Entity = null;
						previousValue.Elections.Remove(this);
					}
					this._ElectionType1.Entity = value;
					if ((value != null))
					{
						value.Elections.Add(this);
						this._electionType = value.id;
					}
					else
					{
						this._electionType = default(int);
					}
					this.SendPropertyChanged("ElectionType1");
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
		
		private void attach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.Election = this;
		}
		
		private void detach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.Election = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Voter")]
	public class Voter : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _TCK;
		
		private string _name;
		
		private string _surname;
		
		private int _cityID;
		
		private int _districtID;
		
		private int _townID;
		
		private int _mahalleID;
		
		private int _boxID;
		
		private System.Nullable<int> _voteStatus;
		
		private EntitySet<Candidate> _Candidates;
		
		private EntityRef<User> _User;
		
		private EntityRef<City> _City;
		
		private EntityRef<District> _District;
		
		public Voter()
		{
			this._Candidates = new EntitySet<Candidate>(new Action<Candidate>(this.attach_Candidates), new Action<Candidate>(this.detach_Candidates));
			this._User = default(EntityRef<User>);
			this._City = default(EntityRef<City>);
			this._District = default(EntityRef<District>);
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
					this.SendPropertyChanging();
					this._TCK = value;
					this.SendPropertyChanged("TCK");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_surname", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string surname
		{
			get
			{
				return this._surname;
			}
			set
			{
				if ((this._surname != value))
				{
					this.SendPropertyChanging();
					this._surname = value;
					this.SendPropertyChanged("surname");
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
					this.SendPropertyChanging();
					this._mahalleID = value;
					this.SendPropertyChanged("mahalleID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_boxID", DbType="Int NOT NULL")]
		public int boxID
		{
			get
			{
				return this._boxID;
			}
			set
			{
				if ((this._boxID != value))
				{
					this.SendPropertyChanging();
					this._boxID = value;
					this.SendPropertyChanged("boxID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_voteStatus", DbType="Int")]
		public System.Nullable<int> voteStatus
		{
			get
			{
				return this._voteStatus;
			}
			set
			{
				if ((this._voteStatus != value))
				{
					this.SendPropertyChanging();
					this._voteStatus = value;
					this.SendPropertyChanged("voteStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Voter_Candidate", Storage="_Candidates", ThisKey="TCK", OtherKey="TCK")]
		public EntitySet<Candidate> Candidates
		{
			get
			{
				return this._Candidates;
			}
			set
			{
				this._Candidates.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Voter_User", Storage="_User", ThisKey="TCK", OtherKey="TCK", IsUnique=true, IsForeignKey=false)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.Voter = null;
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.Voter = this;
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="City_Voter", Storage="_City", ThisKey="cityID", OtherKey="id", IsForeignKey=true)]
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
						previousValue.Voters.Remove(this);
					}
					this._City.Entity = value;
					if ((value != null))
					{
						value.Voters.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="District_Voter", Storage="_District", ThisKey="districtID", OtherKey="id", IsForeignKey=true)]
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
						previousValue.Voters.Remove(this);
					}
					this._District.Entity = value;
					if ((value != null))
					{
						value.Voters.Add(this);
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
		
		private void attach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.Voter = this;
		}
		
		private void detach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.Voter = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BallotBox")]
	public class BallotBox : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private int _cityID;
		
		private int _districtID;
		
		private EntityRef<City> _City;
		
		private EntityRef<District> _District;
		
		public BallotBox()
		{
			this._City = default(EntityRef<City>);
			this._District = default(EntityRef<District>);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="City_BallotBox", Storage="_City", ThisKey="cityID", OtherKey="id", IsForeignKey=true)]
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
						previousValue.BallotBoxes.Remove(this);
					}
					this._City.Entity = value;
					if ((value != null))
					{
						value.BallotBoxes.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="District_BallotBox", Storage="_District", ThisKey="districtID", OtherKey="id", IsForeignKey=true)]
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
						previousValue.BallotBoxes.Remove(this);
					}
					this._District.Entity = value;
					if ((value != null))
					{
						value.BallotBoxes.Add(this);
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Town")]
	public class Town : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _name;
		
		private int _cityID;
		
		private int _districtID;
		
		private EntitySet<Candidate> _Candidates;
		
		private EntityRef<City> _City;
		
		private EntityRef<District> _District;
		
		public Town()
		{
			this._Candidates = new EntitySet<Candidate>(new Action<Candidate>(this.attach_Candidates), new Action<Candidate>(this.detach_Candidates));
			this._City = default(EntityRef<City>);
			this._District = default(EntityRef<District>);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Town_Candidate", Storage="_Candidates", ThisKey="id", OtherKey="townID")]
		public EntitySet<Candidate> Candidates
		{
			get
			{
				return this._Candidates;
			}
			set
			{
				this._Candidates.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="City_Town", Storage="_City", ThisKey="cityID", OtherKey="id", IsForeignKey=true)]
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
						previousValue.Towns.Remove(this);
					}
					this._City.Entity = value;
					if ((value != null))
					{
						value.Towns.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="District_Town", Storage="_District", ThisKey="districtID", OtherKey="id", IsForeignKey=true)]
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
						previousValue.Towns.Remove(this);
					}
					this._District.Entity = value;
					if ((value != null))
					{
						value.Towns.Add(this);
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
		
		private void attach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.Town = this;
		}
		
		private void detach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.Town = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Mahalle")]
	public class Mahalle : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _name;
		
		private int _cityID;
		
		private int _districtID;
		
		private int _townID;
		
		private EntitySet<Candidate> _Candidates;
		
		private EntityRef<City> _City;
		
		private EntityRef<District> _District;
		
		public Mahalle()
		{
			this._Candidates = new EntitySet<Candidate>(new Action<Candidate>(this.attach_Candidates), new Action<Candidate>(this.detach_Candidates));
			this._City = default(EntityRef<City>);
			this._District = default(EntityRef<District>);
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
					this.SendPropertyChanging();
					this._townID = value;
					this.SendPropertyChanged("townID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Mahalle_Candidate", Storage="_Candidates", ThisKey="id", OtherKey="mahalleID")]
		public EntitySet<Candidate> Candidates
		{
			get
			{
				return this._Candidates;
			}
			set
			{
				this._Candidates.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="City_Mahalle", Storage="_City", ThisKey="cityID", OtherKey="id", IsForeignKey=true)]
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
						previousValue.Mahalles.Remove(this);
					}
					this._City.Entity = value;
					if ((value != null))
					{
						value.Mahalles.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="District_Mahalle", Storage="_District", ThisKey="districtID", OtherKey="id", IsForeignKey=true)]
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
						previousValue.Mahalles.Remove(this);
					}
					this._District.Entity = value;
					if ((value != null))
					{
						value.Mahalles.Add(this);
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
		
		private void attach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.Mahalle = this;
		}
		
		private void detach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.Mahalle = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CollectedVote")]
	public class CollectedVote : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private int _boxID;
		
		private System.Nullable<int> _candidateID;
		
		private System.Nullable<int> _partyID;
		
		private int _candidateType;
		
		private int _voteCount;
		
		private bool _isOffline;
		
		private EntityRef<Candidate> _Candidate;
		
		private EntityRef<CandidateType> _CandidateType1;
		
		public CollectedVote()
		{
			this._Candidate = default(EntityRef<Candidate>);
			this._CandidateType1 = default(EntityRef<CandidateType>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_boxID", DbType="Int NOT NULL")]
		public int boxID
		{
			get
			{
				return this._boxID;
			}
			set
			{
				if ((this._boxID != value))
				{
					this.SendPropertyChanging();
					this._boxID = value;
					this.SendPropertyChanged("boxID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_candidateID", DbType="Int")]
		public System.Nullable<int> candidateID
		{
			get
			{
				return this._candidateID;
			}
			set
			{
				if ((this._candidateID != value))
				{
					if (this._Candidate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._candidateID = value;
					this.SendPropertyChanged("candidateID");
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
					this.SendPropertyChanging();
					this._partyID = value;
					this.SendPropertyChanged("partyID");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_voteCount", DbType="Int NOT NULL")]
		public int voteCount
		{
			get
			{
				return this._voteCount;
			}
			set
			{
				if ((this._voteCount != value))
				{
					this.SendPropertyChanging();
					this._voteCount = value;
					this.SendPropertyChanged("voteCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isOffline", DbType="Bit NOT NULL")]
		public bool isOffline
		{
			get
			{
				return this._isOffline;
			}
			set
			{
				if ((this._isOffline != value))
				{
					this.SendPropertyChanging();
					this._isOffline = value;
					this.SendPropertyChanged("isOffline");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Candidate_CollectedVote", Storage="_Candidate", ThisKey="candidateID", OtherKey="id", IsForeignKey=true)]
		public Candidate Candidate
		{
			get
			{
				return this._Candidate.Entity;
			}
			set
			{
				Candidate previousValue = this._Candidate.Entity;
				if (((previousValue != value) 
							|| (this._Candidate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Candidate.Entity = null;
						previousValue.CollectedVotes.Remove(this);
					}
					this._Candidate.Entity = value;
					if ((value != null))
					{
						value.CollectedVotes.Add(this);
						this._candidateID = value.id;
					}
					else
					{
						this._candidateID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Candidate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CandidateType_CollectedVote", Storage="_CandidateType1", ThisKey="candidateType", OtherKey="id", IsForeignKey=true)]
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
						previousValue.CollectedVotes.Remove(this);
					}
					this._CandidateType1.Entity = value;
					if ((value != null))
					{
						value.CollectedVotes.Add(this);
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PoliticalParty")]
	public class PoliticalParty : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _name;
		
		private int _rowNo;
		
		private System.Data.Linq.Binary _emblem;
		
		private string _emblemName;
		
		private string _emblemContentType;
		
		private EntitySet<Candidate> _Candidates;
		
		public PoliticalParty()
		{
			this._Candidates = new EntitySet<Candidate>(new Action<Candidate>(this.attach_Candidates), new Action<Candidate>(this.detach_Candidates));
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowNo", DbType="Int NOT NULL")]
		public int rowNo
		{
			get
			{
				return this._rowNo;
			}
			set
			{
				if ((this._rowNo != value))
				{
					this.SendPropertyChanging();
					this._rowNo = value;
					this.SendPropertyChanged("rowNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_emblem", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary emblem
		{
			get
			{
				return this._emblem;
			}
			set
			{
				if ((this._emblem != value))
				{
					this.SendPropertyChanging();
					this._emblem = value;
					this.SendPropertyChanged("emblem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_emblemName", DbType="NVarChar(400)")]
		public string emblemName
		{
			get
			{
				return this._emblemName;
			}
			set
			{
				if ((this._emblemName != value))
				{
					this.SendPropertyChanging();
					this._emblemName = value;
					this.SendPropertyChanged("emblemName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_emblemContentType", DbType="NVarChar(50)")]
		public string emblemContentType
		{
			get
			{
				return this._emblemContentType;
			}
			set
			{
				if ((this._emblemContentType != value))
				{
					this.SendPropertyChanging();
					this._emblemContentType = value;
					this.SendPropertyChanged("emblemContentType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PoliticalParty_Candidate", Storage="_Candidates", ThisKey="id", OtherKey="partyID")]
		public EntitySet<Candidate> Candidates
		{
			get
			{
				return this._Candidates;
			}
			set
			{
				this._Candidates.Assign(value);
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
		
		private void attach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.PoliticalParty = this;
		}
		
		private void detach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.PoliticalParty = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RegionType")]
	public class RegionType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _name;
		
		private EntitySet<CandidateType> _CandidateTypes;
		
		public RegionType()
		{
			this._CandidateTypes = new EntitySet<CandidateType>(new Action<CandidateType>(this.attach_CandidateTypes), new Action<CandidateType>(this.detach_CandidateTypes));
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RegionType_CandidateType", Storage="_CandidateTypes", ThisKey="id", OtherKey="regionTypeID")]
		public EntitySet<CandidateType> CandidateTypes
		{
			get
			{
				return this._CandidateTypes;
			}
			set
			{
				this._CandidateTypes.Assign(value);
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
		
		private void attach_CandidateTypes(CandidateType entity)
		{
			this.SendPropertyChanging();
			entity.RegionType = this;
		}
		
		private void detach_CandidateTypes(CandidateType entity)
		{
			this.SendPropertyChanging();
			entity.RegionType = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserType")]
	public class UserType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _name;
		
		private EntitySet<User> _Users;
		
		public UserType()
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserType_User", Storage="_Users", ThisKey="id", OtherKey="userType")]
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
			entity.UserType1 = this;
		}
		
		private void detach_Users(User entity)
		{
			this.SendPropertyChanging();
			entity.UserType1 = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StationSupervisor")]
	public class StationSupervisor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _supervisorID;
		
		private string _TCK;
		
		private string _password;
		
		private int _boxid;
		
		public StationSupervisor()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supervisorID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int supervisorID
		{
			get
			{
				return this._supervisorID;
			}
			set
			{
				if ((this._supervisorID != value))
				{
					this.SendPropertyChanging();
					this._supervisorID = value;
					this.SendPropertyChanged("supervisorID");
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
					this.SendPropertyChanging();
					this._TCK = value;
					this.SendPropertyChanged("TCK");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_boxid", DbType="Int NOT NULL")]
		public int boxid
		{
			get
			{
				return this._boxid;
			}
			set
			{
				if ((this._boxid != value))
				{
					this.SendPropertyChanging();
					this._boxid = value;
					this.SendPropertyChanged("boxid");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupervisorHash")]
	public class SupervisorHash : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private int _supervisorID;
		
		private string _hashcode;
		
		private System.DateTime _starttime;
		
		private System.DateTime _endtime;
		
		public SupervisorHash()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supervisorID", DbType="Int NOT NULL")]
		public int supervisorID
		{
			get
			{
				return this._supervisorID;
			}
			set
			{
				if ((this._supervisorID != value))
				{
					this.SendPropertyChanging();
					this._supervisorID = value;
					this.SendPropertyChanged("supervisorID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hashcode", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string hashcode
		{
			get
			{
				return this._hashcode;
			}
			set
			{
				if ((this._hashcode != value))
				{
					this.SendPropertyChanging();
					this._hashcode = value;
					this.SendPropertyChanged("hashcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_starttime", DbType="DateTime NOT NULL")]
		public System.DateTime starttime
		{
			get
			{
				return this._starttime;
			}
			set
			{
				if ((this._starttime != value))
				{
					this.SendPropertyChanging();
					this._starttime = value;
					this.SendPropertyChanged("starttime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endtime", DbType="DateTime NOT NULL")]
		public System.DateTime endtime
		{
			get
			{
				return this._endtime;
			}
			set
			{
				if ((this._endtime != value))
				{
					this.SendPropertyChanging();
					this._endtime = value;
					this.SendPropertyChanged("endtime");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VoteLog")]
	public class VoteLog : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _TCK;
		
		private int _candidateType;
		
		private int _electionID;
		
		public VoteLog()
		{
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
					this.SendPropertyChanging();
					this._candidateType = value;
					this.SendPropertyChanged("candidateType");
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
					this.SendPropertyChanging();
					this._electionID = value;
					this.SendPropertyChanged("electionID");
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