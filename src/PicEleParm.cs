/*模拟一个元素类数据源*/
namespace TelmeNex
{
	/// <summary>
	/// Every property just reads or writes its protected backing field, with no validation, events
	/// or cross-checks between flags.
	/// </summary>
	public class PicEleParm : BaseEleParm,ExPicEleParm,BaseEleParma,DataSourceI
	{
		/// <summary>
		/// The constructor sets nothing, so both enums start at their zero value and all four flags
		/// at false.
		/// </summary>
		protected Imagetype _ImageType;
		protected Filetype  _FileType;
		protected bool _NegativFilm;
		protected bool _KeepSize;
		protected bool _KeepRatio;
		protected bool _AutoTrim;
		/// <summary>
		/// 构造函数 
		/// </summary>
		public PicEleParm()
		{
			
		}
		~PicEleParm()
		{}

		/// <summary>
		///		图片来源类型
		/// </summary>
		public Imagetype ImageType
		{
			get
			{
				return _ImageType;
			}
			set
			{
				_ImageType=value;
			}
		}
		/// <summary>
		/// 图片格式
		/// </summary>
		public Filetype FileType
		{
			set
			{
				_FileType=value;
			}
			get
			{
				return _FileType;
			}
		}
		/// <summary>
		/// 用来设置图片的反白设置
		/// </summary>
		public bool NegativFilm
		{
			get
			{
				return _NegativFilm;
			}
			// Setting this changes only the stored flag; no image is processed here.
			set
			{
				_NegativFilm=value;
			}
		}

		/// <summary>
		/// 用来表示是否拉伸图片
		/// </summary>
		public  bool KeepSize
		{
			get
			{
				return _KeepSize;
			}
			set
			{
				_KeepSize=value;
			}
		}
		/// <summary>
		/// 如果拉伸图片  表示是否忽略图片的宽高比
		/// </summary>
		public bool KeepRatio
		{
			get
			{
				return _KeepRatio;
			}
			// Stored independently of KeepSize; nothing here makes it depend on stretching being
			// enabled.
			set
			{
				_KeepRatio=value;
			}
		}

		/// <summary>
		/// 是否裁切图片
		/// </summary>
		public bool AutoTrim
		{
			get
			{
				return _AutoTrim;
			}
			set
			{
				_AutoTrim=value;
			}
		}


	}
}
