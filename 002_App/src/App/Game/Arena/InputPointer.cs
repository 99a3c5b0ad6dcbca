/*
 * Holds an optional integer pointer id, where int.MinValue with HasId false marks the unset state
 * that the constructor and Reset establish. The equality operators match only set ids, so an unset
 * pointer equals nothing.
 */
namespace App.Game.Arena
{
	public class InputPointer
	{
		private int id;

		public InputPointer()
		{
			this.id = int.MinValue;
			this.HasId = false;
		}

		public int Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
				// Any assigned value, even int.MinValue, marks the pointer as set.
				this.HasId = true;
			}
		}

		public bool HasId { get; set; }

		public void Reset()
		{
			this.id = int.MinValue;
			this.HasId = false;
		}

		public static bool operator ==(InputPointer pointer, int id)
		{
			// A null or unset pointer never matches, so after Reset, comparing with int.MinValue
			// gives false.
			return !ReferenceEquals(pointer, null) && pointer.HasId && pointer.Id == id;
		}

		public static bool operator !=(InputPointer pointer, int id)
		{
			return !(pointer == id);
		}

		public static bool operator ==(InputPointer pointer1, InputPointer pointer2)
		{
			// Two nulls are equal; otherwise Equals decides, so an unset instance is unequal even
			// to itself.
			return ReferenceEquals(pointer1, null) ? ReferenceEquals(pointer2, null) : pointer1.Equals(pointer2);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is InputPointer))
			{
				return false;
			}

			InputPointer pointer = (InputPointer)obj;
			return this.HasId && pointer.HasId && this.id == pointer.id;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static bool operator !=(InputPointer pointer1, InputPointer pointer2)
		{
			return !(pointer1 == pointer2);
		}

		public override string ToString()
		{
			return string.Format("HasId {0} Id {1}", this.HasId, this.id);
		}
	}
}
