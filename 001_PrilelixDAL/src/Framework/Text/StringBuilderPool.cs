using System;
using System.Text;

namespace Prilelix.DAL.Framework.Text
{
	/// <summary>
	/// Objeto para pool de stringbuilders, util quando temos seguidos pedidos
	/// para completar string builders.
	///
	/// Quando pedir um stringBuilder, sera verificado se existe
	/// algum parado no pool, caso nao tenha ainda eh criado um, caso tenha algum
	/// parado eh pego do pool para ser usado.
	///
	/// Para devolver um stringbuilder para o pool, use o metodo ReturnBuffer.
	///</summary>
	public sealed class StringBuilderPool
	{
		/// <summary>
		/// Ring buffer of idle builders. _current is the oldest stored slot, _last the newest, and
		/// -1 in both means empty.
		/// </summary>
		private StringBuilder[] pool;
		/// <summary>
		/// Acts as a non-blocking lock. Whoever swaps it out to null owns the pool state until
		/// putting it back.
		/// </summary>
		private object controlCookie = new Object();
		private int _max = 20;
		private int _last = -1;
		private int _current = -1;
		private int _builderSize = 6 * 1024;
		private const int HARD_MAX = (512 * 1024);

		/// <summary>
		/// Cria o container para guarda-la. Por default ira guardar ate 20 buffers
		/// de 6k.
		///</summary>
		public StringBuilderPool()
		{
			pool = new StringBuilder[_max] ;
		}

		public StringBuilderPool(int max, int builderSize)
		{
			_max = max;
			// Builder size is capped at HARD_MAX. For example, 1 MB becomes 512K.
			if (builderSize < (HARD_MAX))
			{
				_builderSize = builderSize;
			}
			else
			{
				_builderSize = HARD_MAX;
			}
			pool = new StringBuilder[_max];
		}

		///<summary>Pede um string builder a pool de stringbuilders.
		///
		/// Caso nao tenha nenhum disponivel eh alocado um novo stringbuilder. Um
		/// stringbuilder novo sempre eh alocado com o tamanho configurado do pool.
		///</summary>
		public StringBuilder GetBuffer()
		{
			object saveObj = null;
			try
			{
				// If another thread holds the cookie, this call does not wait. It just allocates a
				// fresh builder.
				saveObj = System.Threading.Interlocked.Exchange(ref controlCookie, null);
				if (saveObj != null)
				{
					if (_current == -1)
					{
						// The cookie must be restored before every return, or the pool stays
						// locked for good and every later call bypasses it.
						controlCookie = saveObj;
						return (new StringBuilder(_builderSize));
					}
					else
					{
						StringBuilder sb = pool[_current];
						pool[_current] = null;
						// Taking the only stored builder empties the ring.
						if (_current == _last)
							_current = -1;
						else
							_current = (_current + 1) % _max;
						controlCookie = saveObj;
						return sb;
					}
					//don't need aditional finally 'cuz controlCookie is not null.
				}
				else
				{
					return ( new StringBuilder(_builderSize));
				}
			}
			catch (System.Threading.ThreadAbortException)
			{
				// An abort mid-update resets the ring to empty and restores the cookie so the pool
				// remains usable. Builders still in the array are simply overwritten later.
				_current = -1;
				_last = -1;
				controlCookie = saveObj;
				throw;
			}
		}

		/// <summary>
		/// Envia o builder de volta ao pool para que ele seja re-usado futuramente.
		///
		/// Se o builder ficar maior que HARD_MAX (512k) entao a capacidade
		/// deste buffer eh reduzida para HARD_MAX.
		///</summary>
		///<param name="sb">stringbuiders a retornar ao pool</param>
		public string ReturnBuffer(StringBuilder sb)
		{
			if (sb == null)
				throw new ArgumentNullException("sb");
			// The content is captured before clearing, and this captured text is what the method
			// returns.
			string spill = sb.ToString();
			object saveObj = null;
			try
			{
				saveObj = System.Threading.Interlocked.Exchange(ref controlCookie, null);
				if (saveObj != null)
				{
					// Never return string's that are too big...
					sb.Length = 0;
					// Keeps large builders from holding on to big allocations once they are
					// pooled.
					if (sb.Capacity > HARD_MAX)
					{
						sb.Capacity = HARD_MAX;
					}
					if (_current == -1)
					{
						pool[0] = sb;
						_current = 0;
						_last = 0;
					}
					else
					{
						// The ring is full when the next slot would reach _current. The builder is
						// then dropped, so at most _max are kept.
						int newval = (_last + 1) % _max;
						if (newval != _current)
						{
							_last = newval;
							pool[_last] = sb;
						}
					}
					controlCookie = saveObj;
				}
				// IF null, then just drop it on the ground
			}
			catch (System.Threading.ThreadAbortException)
			{
				_current = -1;
				_last = -1;
				controlCookie = saveObj;
				throw;
			}
			return spill;
		}

		public int Capacity
		{
			get
			{
				return _max;
			}
		}

		public int Size
		{
			get
			{
				// Example: with _max 20, _current 18 and _last 1, the count is (1-18+20)%20+1 = 4,
				// for slots 18, 19, 0 and 1.
				if (_current == -1)
					return (0);
				else if (_current == _last)
					return (1);
				else
					return ((_last - _current + _max) % _max) + 1;
			}
		}

	}
}
