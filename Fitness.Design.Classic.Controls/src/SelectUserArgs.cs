using System;

namespace Fitness.Design.Classic.Controls
{
	/// <summary>
	/// Carries the chosen user as a plain object, so handlers must cast it to whatever type the
	/// raising control stores.
	/// </summary>
	public class SelectUserArgs : EventArgs
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SelectUserArgs() { }

		/// <summary>
		/// 带用户参数的构造函数
		/// </summary>
		public SelectUserArgs(object user) : this()
		{
			this.User = user;
		}

		/// <summary>
		/// 用户
		/// </summary>
		public object User { set; get; }
	}

	/// <summary>
	/// Describes one user entry in a list: its number, login name, picture and an extra tag.
	/// </summary>
	public class UserInfo
	{
		/// <summary>
		/// 序号
		/// </summary>
		public int Number { get; set; }

		/// <summary>
		/// 用户账号
		/// </summary>
		public string UserName { set; get; }

		/// <summary>
		/// 用户图片
		/// </summary>
		public System.Drawing.Image UserImage { set; get; }

		/// <summary>
		/// 用户标记
		/// </summary>
		public object Tag { set; get; }
	}

}
