namespace MSConfigCommmon {
	/// <summary>
	/// Protobuf carries these as numbers, and an unset field decodes to 0. OriginalName ties each
	/// member to its protobuf name, so renumbering changes the stored data.
	/// </summary>
	public enum AdsTypeID {
		/// <summary>
		/// Значение не определено, нужно использовать один из типов
		/// </summary>
		[Google.Protobuf.Reflection.OriginalName("AdsTypeReserved")]
		AdsTypeReserved = 0,
		/// <summary>
		/// Супер рулетка
		/// </summary>
		[Google.Protobuf.Reflection.OriginalName("Roulette")]
		Roulette = 1,
		/// <summary>
		/// Бесплатный сундук
		/// </summary>
		[Google.Protobuf.Reflection.OriginalName("FreeChest")]
		FreeChest = 2,
		/// <summary>
		/// Повторное открытие сундука
		/// </summary>
		[Google.Protobuf.Reflection.OriginalName("ReopenChest")]
		ReopenChest = 3,
	}

}
