/*
 * Text data-source parameters: a reference to the FormTextPro given to the constructor, plus the
 * text itself, its position, rotation, spacing, width scale, mirror distance and image type. Each
 * property is a plain get/set over a protected backing field, with no validation or change
 * notification, so whatever is written is read back unchanged.
 */
namespace TelmeNex
{
	/// <summary>
	///		TxtEleParm 文本源接口
	/// </summary>
	public class TxtEleParm:BaseEleParm,ExTxtEleParm,BaseEleParma,DataSourceI
	{
		public FormTextPro ctext;
		/// <summary>
		/// 构造函数 
		/// </summary>
		public TxtEleParm(FormTextPro textForm)
		{
			// The form is stored as passed, with no null check, in a public field that callers can
			// replace.
			ctext=textForm;
		}
		~TxtEleParm()
		{}

		/// <summary>
		///		文本参数
		/// </summary>
		public int TextStart_X;
		/// <summary>
		/// TextStart_X and TextStart_Y are bare public fields that stay 0 until set.
		/// </summary>
		public int TextStart_Y;
		protected int _rotatAngle;
		protected int _WordSpcaing;
		protected int _LineSpacing;
		protected int _WidthScale;
		protected string _RelaPoint;
		/// <summary>
		/// Starts null, so MyString returns null until a value is assigned.
		/// </summary>
		protected string _MyString;
		protected bool _NegativFilm;
		protected bool _IsMultiLine;
		protected float _DisBeSym;
		protected float _WRatio;
		protected Imagetype _ImageType;

		public string MyString 
		{
			get
			{
				return _MyString;
			}
			set
			{
				_MyString=value;
			}
		}
		/// <summary>
		/// 设置字符串是否反白
		/// </summary>
		public bool NegativFilm
		{
			set
			{
				_NegativFilm=value;
			}
			get
			{
				return _NegativFilm;
			}
		}
		/// <summary>
		/// 	标记字符串是否多行
		/// </summary>
		public  bool IsMultiLine
		{
			get
			{
				return _IsMultiLine;
			}
			set
			{
				_IsMultiLine=value;
			}
		}

		/// <summary>
		/// 	//设置字符串被镜像处理来的像素间距离
		/// </summary>
		public float DisBeSym
		{
			get
			{
				return _DisBeSym;
			}
			set
			{
				_DisBeSym=value;
			}
		}

		/// <summary>
		/// 设置wordart 文本转换系数
		/// </summary>
		public float WRatio
		{
			get
			{
				return _WRatio;
			}
			set
			{
				_WRatio=value;
			}
		}

		/// <summary>
		///		源类型特有  模拟数据
		/// </summary>
		public Imagetype ImageType
		{
			set
			{
				_ImageType=value;
			}
			get
			{
				return _ImageType;
			}

		}

		
		

		/// <summary>
		/// 文本旋转角度
		/// </summary>
		public int rotatAngle
		{
			get
			{
				return  _rotatAngle;
			}
			set
			{
				_rotatAngle=value;
			}
		}
		/// <summary>
		/// 	 文字距离
		/// </summary>
		public int WordSpcaing
		{
			get
			{
				return _WordSpcaing;
			}
			set
			{
				_WordSpcaing=value;
			}
		}

		/// <summary>
		/// 	  行距
		/// </summary>
		public int LineSpacing
		{
			get
			{
				return _LineSpacing;
			}
			set
			{
				_LineSpacing=value;
			}
		}

		/// <summary>
		///   横向百分比
		/// </summary>
		public int WidthScale
		{
			get
			{
				return _WidthScale;
			}
			set
			{
				// No range check: zero or negative percentages are kept as they are.
				_WidthScale=value;
			}
		}

		/// <summary>
		/// 	 相对坐标的基站
		/// </summary>
		public string RelaPoint
		{
			get
			{
				return _RelaPoint;
			}
			set
			{
				// Any string, including null, is stored unchanged.
				_RelaPoint=value;
			}
		}
	}
}
