namespace Proracuni
{
	/// <summary>
	/// A calculation that can be forced to recompute, either entirely or for a single zone.
	/// </summary>
	internal interface IProracun
	{
		/// <summary>
		/// Primora proracun pozvati. 
		/// </summary>
		void RefreshProracun();
        /// <summary>
        /// Recomputes only the part that belongs to the given zone.
        /// </summary>
        void RefreshProracun(Zone.Zona zona);

        /// <summary>
        /// Property koje return true ako proračun rezultati nisu aurirani. Tek nakon toga dozvoljava se proračunavanje rezultata.
        /// Property koje se JA postavlja kad se podesi.
        /// </summary>
        bool PotrebnoRacunatiProracun { get; }
	}

}
