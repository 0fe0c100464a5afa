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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CandidateType")]
	public partial class CandidateType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _id;
		
		private string _Name;
		
		private int _electionType;
		
		private int _regionTypeID;
		
		private EntitySet<Candidate> _Candidates;
		
		private EntitySet<CollectedVote> _CollectedVotes;
		
		private EntityRef<ElectionType> _ElectionType1;
		
		private EntityRef<RegionType> _RegionType;
		
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnidChanging(int value);
    partial void OnidChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    partial void OnelectionTypeChanging(int value);
    partial void OnelectionTypeChanged();
    partial void OnregionTypeIDChanging(int value);
    partial void OnregionTypeIDChanged();
    #endregion

		public CandidateType()
		{
			this._Candidates = new EntitySet<Candidate>(new Action<Candidate>(this.attach_Candidates), new Action<Candidate>(this.detach_Candidates));
			this._CollectedVotes = new EntitySet<CollectedVote>(new Action<CollectedVote>(this.attach_CollectedVotes), new Action<CollectedVote>(this.detach_CollectedVotes));
			this._ElectionType1 = default(EntityRef<ElectionType>);
			this._RegionType = default(EntityRef<RegionType>);
			OnCreated();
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
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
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
					this.OnelectionTypeChanging(value);
					this.SendPropertyChanging();
					this._electionType = value;
					this.SendPropertyChanged("electionType");
					this.OnelectionTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionTypeID", DbType="Int NOT NULL")]
		public int regionTypeID
		{
			get
			{
				return this._regionTypeID;
			}
			set
			{
				if ((this._regionTypeID != value))
				{
					if (this._RegionType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnregionTypeIDChanging(value);
					this.SendPropertyChanging();
					this._regionTypeID = value;
					this.SendPropertyChanged("regionTypeID");
					this.OnregionTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CandidateType_Candidate", Storage="_Candidates", ThisKey="id", OtherKey="candidateType")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CandidateType_CollectedVote", Storage="_CollectedVotes", ThisKey="id", OtherKey="candidateType")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ElectionType_CandidateType", Storage="_ElectionType1", ThisKey="electionType", OtherKey="id", IsForeignKey=true)]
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
						previousValue.CandidateTypes.Remove(this);
					}
					this._ElectionType1.Entity = value;
					if ((value != null))
					{
						value.CandidateTypes.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RegionType_CandidateType", Storage="_RegionType", ThisKey="regionTypeID", OtherKey="id", IsForeignKey=true)]
		public RegionType RegionType
		{
			get
			{
				return this._RegionType.Entity;
			}
			set
			{
				RegionType previousValue = this._RegionType.Entity;
				if (((previousValue != value) 
							|| (this._RegionType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._RegionType.Entity = null;
						previousValue.CandidateTypes.Remove(this);
					}
					this._RegionType.Entity = value;
					if ((value != null))
					{
						value.CandidateTypes.Add(this);
						this._regionTypeID = value.id;
					}
					else
					{
						this._regionTypeID = default(int);
					}
					this.SendPropertyChanged("RegionType");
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
			entity.CandidateType1 = this;
		}
		
		private void detach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.CandidateType1 = null;
		}
		
		private void attach_CollectedVotes(CollectedVote entity)
		{
			this.SendPropertyChanging();
			entity.CandidateType1 = this;
		}
		
		private void detach_CollectedVotes(CollectedVote entity)
		{
			this.SendPropertyChanging();
			entity.CandidateType1 = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.City")]
	public partial class City : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _id;
		
		private string _name;
		
		private System.Nullable<bool> _isMetropolian;
		
		private int _TurkeyRegion;
		
		private EntitySet<BallotBox> _BallotBoxes;
		
		private EntitySet<District> _Districts;
		
		private EntitySet<Mahalle> _Mahalles;
		
		private EntitySet<Town> _Towns;
		
		private EntitySet<Voter> _Voters;
		
		private EntitySet<Candidate> _Candidates;
		
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnidChanging(int value);
    partial void OnidChanged();
    partial void OnnameChanging(string value);
    partial void OnnameChanged();
    partial void OnisMetropolianChanging(System.Nullable<bool> value);
    partial void OnisMetropolianChanged();
    partial void OnTurkeyRegionChanging(int value);
    partial void OnTurkeyRegionChanged();
    #endregion

		public City()
		{
			this._BallotBoxes = new EntitySet<BallotBox>(new Action<BallotBox>(this.attach_BallotBoxes), new Action<BallotBox>(this.detach_BallotBoxes));
			this._Districts = new EntitySet<District>(new Action<District>(this.attach_Districts), new Action<District>(this.detach_Districts));
			this._Mahalles = new EntitySet<Mahalle>(new Action<Mahalle>(this.attach_Mahalles), new Action<Mahalle>(this.detach_Mahalles));
			this._Towns = new EntitySet<Town>(new Action<Town>(this.attach_Towns), new Action<Town>(this.detach_Towns));
			this._Voters = new EntitySet<Voter>(new Action<Voter>(this.attach_Voters), new Action<Voter>(this.detach_Voters));
			this._Candidates = new EntitySet<Candidate>(new Action<Candidate>(this.attach_Candidates), new Action<Candidate>(this.detach_Candidates));
			OnCreated();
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
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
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
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isMetropolian", DbType="Bit")]
		public bool? isMetropolian
		{
			get
			{
				return this._isMetropolian;
			}
			set
			{
				if ((this._isMetropolian != value))
				{
					this.OnisMetropolianChanging(value);
					this.SendPropertyChanging();
					this._isMetropolian = value;
					this.SendPropertyChanged("isMetropolian");
					this.OnisMetropolianChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TurkeyRegion", DbType="Int NOT NULL")]
		public int TurkeyRegion
		{
			get
			{
				return this._TurkeyRegion;
			}
			set
			{
				if ((this._TurkeyRegion != value))
				{
					this.OnTurkeyRegionChanging(value);
					this.SendPropertyChanging();
					this._TurkeyRegion = value;
					this.SendPropertyChanged("TurkeyRegion");
					this.OnTurkeyRegionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="City_BallotBox", Storage="_BallotBoxes", ThisKey="id", OtherKey="cityID")]
		public EntitySet<BallotBox> BallotBoxes
		{
			get
			{
				return this._BallotBoxes;
			}
			set
			{
				this._BallotBoxes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="City_District", Storage="_Districts", ThisKey="id", OtherKey="cityID")]
		public EntitySet<District> Districts
		{
			get
			{
				return this._Districts;
			}
			set
			{
				this._Districts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="City_Mahalle", Storage="_Mahalles", ThisKey="id", OtherKey="cityID")]
		public EntitySet<Mahalle> Mahalles
		{
			get
			{
				return this._Mahalles;
			}
			set
			{
				this._Mahalles.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="City_Town", Storage="_Towns", ThisKey="id", OtherKey="cityID")]
		public EntitySet<Town> Towns
		{
			get
			{
				return this._Towns;
			}
			set
			{
				this._Towns.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="City_Voter", Storage="_Voters", ThisKey="id", OtherKey="cityID")]
		public EntitySet<Voter> Voters
		{
			get
			{
				return this._Voters;
			}
			set
			{
				this._Voters.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="City_Candidate", Storage="_Candidates", ThisKey="id", OtherKey="cityID")]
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
		
		private void attach_BallotBoxes(BallotBox entity)
		{
			this.SendPropertyChanging();
			entity.City = this;
		}
		
		private void detach_BallotBoxes(BallotBox entity)
		{
			this.SendPropertyChanging();
			entity.City = null;
		}
		
		private void attach_Districts(District entity)
		{
			this.SendPropertyChanging();
			entity.City = this;
		}
		
		private void detach_Districts(District entity)
		{
			this.SendPropertyChanging();
			entity.City = null;
		}
		
		private void attach_Mahalles(Mahalle entity)
		{
			this.SendPropertyChanging();
			entity.City = this;
		}
		
		private void detach_Mahalles(Mahalle entity)
		{
			this.SendPropertyChanging();
			entity.City = null;
		}
		
		private void attach_Towns(Town entity)
		{
			this.SendPropertyChanging();
			entity.City = this;
		}
		
		private void detach_Towns(Town entity)
		{
			this.SendPropertyChanging();
			entity.City = null;
		}
		
		private void attach_Voters(Voter entity)
		{
			this.SendPropertyChanging();
			entity.City = this;
		}
		
		private void detach_Voters(Voter entity)
		{
			this.SendPropertyChanging();
			entity.City = null;
		}
		
		private void attach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.City = this;
		}
		
		private void detach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.City = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.District")]
	public partial class District : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _id;
		
		private string _name;
		
		private int _cityID;
		
		private bool _isCenter;
		
		private bool _isMetropolice;
		
		private EntitySet<BallotBox> _BallotBoxes;
		
		private EntitySet<Mahalle> _Mahalles;
		
		private EntitySet<Town> _Towns;
		
		private EntitySet<Voter> _Voters;
		
		private EntitySet<Candidate> _Candidates;
		
		private EntityRef<City> _City;
		
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnidChanging(int value);
    partial void OnidChanged();
    partial void OnnameChanging(string value);
    partial void OnnameChanged();
    partial void OncityIDChanging(int value);
    partial void OncityIDChanged();
    partial void OnisCenterChanging(bool value);
    partial void OnisCenterChanged();
    partial void OnisMetropoliceChanging(bool value);
    partial void OnisMetropoliceChanged();
    #endregion

		public District()
		{
			this._BallotBoxes = new EntitySet<BallotBox>(new Action<BallotBox>(this.attach_BallotBoxes), new Action<BallotBox>(this.detach_BallotBoxes));
			this._Mahalles = new EntitySet<Mahalle>(new Action<Mahalle>(this.attach_Mahalles), new Action<Mahalle>(this.detach_Mahalles));
			this._Towns = new EntitySet<Town>(new Action<Town>(this.attach_Towns), new Action<Town>(this.detach_Towns));
			this._Voters = new EntitySet<Voter>(new Action<Voter>(this.attach_Voters), new Action<Voter>(this.detach_Voters));
			this._Candidates = new EntitySet<Candidate>(new Action<Candidate>(this.attach_Candidates), new Action<Candidate>(this.detach_Candidates));
			this._City = default(EntityRef<City>);
			OnCreated();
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
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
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
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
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
					this.OncityIDChanging(value);
					this.SendPropertyChanging();
					this._cityID = value;
					this.SendPropertyChanged("cityID");
					this.OncityIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isCenter", DbType="Bit NOT NULL")]
		public bool isCenter
		{
			get
			{
				return this._isCenter;
			}
			set
			{
				if ((this._isCenter != value))
				{
					this.OnisCenterChanging(value);
					this.SendPropertyChanging();
					this._isCenter = value;
					this.SendPropertyChanged("isCenter");
					this.OnisCenterChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isMetropolice", DbType="Bit NOT NULL")]
		public bool isMetropolice
		{
			get
			{
				return this._isMetropolice;
			}
			set
			{
				if ((this._isMetropolice != value))
				{
					this.OnisMetropoliceChanging(value);
					this.SendPropertyChanging();
					this._isMetropolice = value;
					this.SendPropertyChanged("isMetropolice");
					this.OnisMetropoliceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="District_BallotBox", Storage="_BallotBoxes", ThisKey="id", OtherKey="districtID")]
		public EntitySet<BallotBox> BallotBoxes
		{
			get
			{
				return this._BallotBoxes;
			}
			set
			{
				this._BallotBoxes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="District_Mahalle", Storage="_Mahalles", ThisKey="id", OtherKey="districtID")]
		public EntitySet<Mahalle> Mahalles
		{
			get
			{
				return this._Mahalles;
			}
			set
			{
				this._Mahalles.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="District_Town", Storage="_Towns", ThisKey="id", OtherKey="districtID")]
		public EntitySet<Town> Towns
		{
			get
			{
				return this._Towns;
			}
			set
			{
				this._Towns.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="District_Voter", Storage="_Voters", ThisKey="id", OtherKey="districtID")]
		public EntitySet<Voter> Voters
		{
			get
			{
				return this._Voters;
			}
			set
			{
				this._Voters.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="District_Candidate", Storage="_Candidates", ThisKey="id", OtherKey="districtID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="City_District", Storage="_City", ThisKey="cityID", OtherKey="id", IsForeignKey=true)]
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
						previousValue.Districts.Remove(this);
					}
					this._City.Entity = value;
					if ((value != null))
					{
						value.Districts.Add(this);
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
		
		private void attach_BallotBoxes(BallotBox entity)
		{
			this.SendPropertyChanging();
			entity.District = this;
		}
		
		private void detach_BallotBoxes(BallotBox entity)
		{
			this.SendPropertyChanging();
			entity.District = null;
		}
		
		private void attach_Mahalles(Mahalle entity)
		{
			this.SendPropertyChanging();
			entity.District = this;
		}
		
		private void detach_Mahalles(Mahalle entity)
		{
			this.SendPropertyChanging();
			entity.District = null;
		}
		
		private void attach_Towns(Town entity)
		{
			this.SendPropertyChanging();
			entity.District = this;
		}
		
		private void detach_Towns(Town entity)
		{
			this.SendPropertyChanging();
			entity.District = null;
		}
		
		private void attach_Voters(Voter entity)
		{
			this.SendPropertyChanging();
			entity.District = this;
		}
		
		private void detach_Voters(Voter entity)
		{
			this.SendPropertyChanging();
			entity.District = null;
		}
		
		private void attach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.District = this;
		}
		
		private void detach_Candidates(Candidate entity)
		{
			this.SendPropertyChanging();
			entity.District = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ElectionType")]
	public partial class ElectionType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _id;
		
		private string _name;
		
		private EntitySet<CandidateType> _CandidateTypes;
		
		private EntitySet<Election> _Elections;
		
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnidChanging(int value);
    partial void OnidChanged();
    partial void OnnameChanging(string value);
    partial void OnnameChanged();
    #endregion

		public ElectionType()
		{
			this._CandidateTypes = new EntitySet<CandidateType>(new Action<CandidateType>(this.attach_CandidateTypes), new Action<CandidateType>(this.detach_CandidateTypes));
			this._Elections = new EntitySet<Election>(new Action<Election>(this.attach_Elections), new Action<Election>(this.detach_Elections));
			OnCreated();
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
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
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
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ElectionType_CandidateType", Storage="_CandidateTypes", ThisKey="id", OtherKey="electionType")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ElectionType_Election", Storage="_Elections", ThisKey="id", OtherKey="electionType")]
		public EntitySet<Election> Elections
		{
			get
			{
				return this._Elections;
			}
			set
			{
				this._Elections.Assign(value);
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
			entity.ElectionType1 = this;
		}
		
		private void detach_CandidateTypes(CandidateType entity)
		{
			this.SendPropertyChanging();
			entity.ElectionType1 = null;
		}
		
		private void attach_Elections(Election entity)
		{
			this.SendPropertyChanging();
			entity.ElectionType1 = this;
		}
		
		private void detach_Elections(Election entity)
		{
			this.SendPropertyChanging();
			entity.ElectionType1 = null;
		}
	}
}
#pragma warning restore 1591
