/*
 * Computes the heat pump's annual energy balance and exposes the results as read-only values. The
 * results are the seasonal performance factor and renewable heat, split into in-season and
 * out-of-season parts. AzurirajProracun runs two passes in a fixed order. The first pass splits
 * the subsystem's monthly heating and hot-water generator outputs into in-season and out-of-season
 * values. The second pass mostly sums per-temperature-class values from
 * RazrediTemperaturnihPodataka into seasonal parts, adds those into annual totals, and derives
 * electric energy, SPF and renewable heat from them. Each derived value reads fields written
 * earlier in the sequence, and any result rejected by SharedGlobals.NumberIsValid is stored as 0.
 */
using System.ComponentModel;
using System.Drawing.Design;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline {
    public partial class DizalicaTopline : Logika, IDatabaseObject {

        #region Public Properties
        
        /// <summary>
        /// In-season seasonal performance factor, written only by Azuriraj_SPF_HW_hp_unutarSezone
        /// through the private setter; the comparison only skips assigning a value equal to the
        /// stored one.
        /// </summary>
        [Browsable(false)]
        public double SPF_HW_hp_UnutarSezone {
            get {
                return _SPF_HW_hp_unutarSezone;
            }
            private set {
                if (_SPF_HW_hp_unutarSezone != value)
                    _SPF_HW_hp_unutarSezone = value;
            }
        }

		/// <summary>
		/// Text form of the in-season SPF for the property grid, hidden by Browsable(false);
		/// DefaultValue is compared against the formatted string, whose decimal separator follows
		/// the current culture.
		/// </summary>
		[DefaultValue("0,00")]
		[DisplayName("SPF HW,hp (unutar sezone)")]
        [Description("Godišnji toplinski množitelj dizalice topline SPF<sub>HW,hp (unutar sezone)</sub> unutar sezone grijanja [-].")]
        [ReadOnly(true)]
        [Category("10. Obnovljiva energija")]
        [Browsable(false)]
        public string StrSPF_HW_hp_UnutarSezone {
			// The "0.00" pattern rounds to two decimals, so a stored 3.456 is shown as 3.46 (or
			// 3,46 under a comma-separator culture).
			get {
				return string.Format("{0:0.00}", SPF_HW_hp_UnutarSezone);
			}
		}

		/// <summary>
		/// Out-of-season seasonal performance factor, written only by
		/// Azuriraj_SPF_HW_hp_izvanSezone.
		/// </summary>
		[Browsable(false)]
		public double SPF_HW_hp_IzvanSezone {
			get {
				return _SPF_HW_hp_izvanSezone;
			}
			private set {
				if (_SPF_HW_hp_izvanSezone != value)
					_SPF_HW_hp_izvanSezone = value;
			}
		}

		/// <summary>
		/// Hidden two-decimal text form of the out-of-season SPF.
		/// </summary>
		[DefaultValue("0,00")]
		[Browsable(false)]
        [Description("Godišnji toplinski množitelj dizalice topline SPF<sub>HW,hp (unutar sezone)</sub> izvan sezone grijanja [-].")]
		[DisplayName("SPF HW,hp (izvan sezone)")]
        [ReadOnly(true)]
		[Category("10. Obnovljiva energija")]
		public string StrSPF_HW_hp_IzvanSezone {
			get {
				return string.Format("{0:0.00}", SPF_HW_hp_IzvanSezone);
			}
		}

		/// <summary>
		/// Annual renewable heat, set by Azuriraj_Q_HW_renew_in as the sum of its in-season and
		/// out-of-season parts, so it is only current after both parts are updated.
		/// </summary>
		[Browsable(false)]
		public double Q_HW_renew_in {
			get {
				return _Q_HW_renew_in;
			}
			private set {
				if (_Q_HW_renew_in != value)
					_Q_HW_renew_in = value;
			}
		}

		/// <summary>
		/// Of the string properties here, this is the only one marked Browsable(true), so annual
		/// renewable heat is the only value of this group that the property grid shows.
		/// </summary>
		[DefaultValue("0,00")]
		[DisplayName("Q HW,renew,in")]
        [Description("Godišnji toplinski množitelj dizalice topline Q<sub>HW,renew,in</sub> [kWh].")]
        [ReadOnly(true)]
		[Category("10. Obnovljiva energija")]
        [Browsable(true)]
        public string StrQ_HW_renew_in {
			get {
				return string.Format("{0:0.00}", Q_HW_renew_in);
			}
		}

		/// <summary>
		/// In-season renewable heat, computed from in-season heat pump output, electric input and
		/// backup heat.
		/// </summary>
		[Browsable(false)]
		public double Q_HW_renew_in_UnutarSezone {
			get {
				return _Q_HW_renew_in_unutarSezone;
			}
			private set {
				if (_Q_HW_renew_in_unutarSezone != value)
					_Q_HW_renew_in_unutarSezone = value;
			}
		}

		[DisplayName("Q HW,renew,in (unutar sezone)")]
        [Description("Godišnji toplinski množitelj dizalice topline Q<sub>HW,renew,in</sub> unutar sezone grijanja [kWh].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
		[Category("10. Obnovljiva energija")]
        [Browsable(false)]
		public string StrQ_HW_renew_in_UnutarSezone {
			get {
				return string.Format("{0:0.00}", Q_HW_renew_in_UnutarSezone);
			}
		}

		/// <summary>
		/// Out-of-season renewable heat, computed the same way from the out-of-season inputs.
		/// </summary>
		[Browsable(false)]
		public double Q_HW_renew_in_IzvanSezone {
			get {
				return _Q_HW_renew_in_izvanSezone;
			}
			private set {
				if (_Q_HW_renew_in_izvanSezone != value)
					_Q_HW_renew_in_izvanSezone = value;
			}
		}

        [Browsable(false)]
		[DisplayName("Q HW,renew,in (izvan sezone)")]
        [Description("Godišnji toplinski množitelj dizalice topline Q<sub>HW,renew,in</sub> izvan sezone grijanja [kWh].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
		[Category("10. Obnovljiva energija")]
		public string StrQ_HW_renew_in_IzvanSezone {
			get {
				return string.Format("{0:0.00}", Q_HW_renew_in_IzvanSezone);
			}
		}

		#endregion
        #region Proracun
        
        /// <summary>
        /// Full recalculation. The class-dependent pass reads the generator outputs from the
        /// initial pass, so calling it alone works on whatever the last initial pass stored.
        /// </summary>
        public void AzurirajProracun() {
            AzurirajPocetniProracun();
            AzurirajProracunOvisanORazredima();
        }

        /// <summary>
        /// Updates the four generator-output values first, then the temperature and storage
        /// quantities; none of these calls read the per-class sums of the second pass.
        /// </summary>
        public void AzurirajPocetniProracun() {
            AzurirajQ_H_gen_out_unutarSezone();
            AzurirajQ_H_gen_out_izvanSezone();
            AzurirajQ_W_gen_out_unutarSezone();
            AzurirajQ_W_gen_out_izvanSezone();
            AzurirajDelta_Theta_e_des();
            AzurirajDeltaThetaSk();
            AzurirajDeltaThetaSc();
            AzurirajTheta_W_avg();
            AzurirajU_H_st();
            AzurirajU_W_st();
        }

        /// <summary>
        /// Order matters throughout: each seasonal part is updated before the annual total that
        /// adds it, and each combined or derived value comes after every field it reads.
        /// </summary>
        public void AzurirajProracunOvisanORazredima() {
            // T_tot and the design temperature actually used are refreshed first, ahead of the
            // summing steps.
            Azuriraj_T_tot();
            Azuriraj_Theta_e_des_koristeni();
            AzurirajPhi_H_hp_sngl_theta_sk_out();
            AzurirajM_w_opr();
            AzurirajM_standard();
            Azuriraj_Q_H_gen_ls_ukupno_UnutarSezone();
            Azuriraj_Q_H_gen_ls_ukupno_IzvanSezone();
            Azuriraj_Q_H_gen_ls_ukupno();
            Azuriraj_Q_W_gen_ls_ukupno_unutarSezone();
            Azuriraj_Q_W_gen_ls_ukupno_izvanSezone();
            Azuriraj_Q_W_gen_ls_ukupno();
            Azuriraj_Q_HW_gen_ls_ukupno_UnutarSezone();
            Azuriraj_Q_HW_gen_ls_ukupno_IzvanSezone();
            Azuriraj_Q_HW_gen_ls_ukupno();
            Azuriraj_Q_p_ls_rbl_ukupno();
            Azuriraj_Q_st_ls_rbl_ukupno();
            Azuriraj_Q_H_gen_ls_rbl_ukupno_UnutarSezone();
            Azuriraj_Q_H_gen_ls_rbl_ukupno_IzvanSezone();
            Azuriraj_Q_H_gen_ls_rbl_ukupno();
            Azuriraj_Q_W_gen_ls_rbl_ukupno_UnutarSezone();
            Azuriraj_Q_W_gen_ls_rbl_ukupno_IzvanSezone();
            Azuriraj_Q_W_gen_ls_rbl_ukupno();
            Azuriraj_Q_HW_gen_ls_rbl_ukupno_UnutarSezone();
            Azuriraj_Q_HW_gen_ls_rbl_ukupno_IzvanSezone();
            Azuriraj_Q_HW_gen_ls_rbl_ukupno();
            Azuriraj_Q_HW_bu_UnutarSezone();
            Azuriraj_Q_HW_bu_IzvanSezone();
            Azuriraj_Q_HW_bu();
            Azuriraj_Q_H_bu_UnutarSezone();
            Azuriraj_Q_H_bu_IzvanSezone();
            Azuriraj_Q_H_bu();
            Azuriraj_Q_W_bu_UnutarSezone();
            Azuriraj_Q_W_bu_IzvanSezone();
            Azuriraj_Q_W_bu();
            // Converts the annual backup heat totals to electric energy, so it must follow the
            // three backup-heat groups above.
            Azuriraj_E_HW_bu();
            // The hot-water and heating heat pump outputs are updated before the combined Q_HW_hp
            // values that add them.
            Azuriraj_Q_W_hp_ukupno();
            Azuriraj_Q_W_hp_UnutarSezone();
            Azuriraj_Q_W_hp_IzvanSezone();
            Azuriraj_Q_H_hp_ukupno();
            Azuriraj_Q_H_hp_UnutarSezone();
            Azuriraj_Q_H_hp_IzvanSezone();
            // Reads Q_H_hp_ukupno and Q_W_hp_ukupno, both updated just above.
            Azuriraj_Q_HW_hp_ukupno();
            Azuriraj_Q_HW_hp_UnutarSezone();
            Azuriraj_Q_HW_hp_IzvanSezone();
            // Auxiliary energy totals are needed later as part of the SPF denominator.
            Azuriraj_W_HW_gen_aux_ukupno_unutarSezone();
            Azuriraj_W_HW_gen_aux_ukupno_izvanSezone();
            Azuriraj_W_HW_gen_aux_ukupno();
            Azuriraj_Q_HW_gen_aux_rvd_unutarSezone();
            Azuriraj_Q_HW_gen_aux_rvd_izvanSezone();
            Azuriraj_Q_HW_gen_aux_rvd();
            AzurirajQ_HW_gen_aux_ls_rbl();
            AzurirajQ_H_st_ls_UnutarSezone();
            AzurirajQ_H_st_ls_IzvanSezone();
            AzurirajQ_H_st_ls();
            AzurirajQ_W_st_ls_UnutarSezone();
            AzurirajQ_W_st_ls_IzvanSezone();
            AzurirajQ_W_st_ls();
            Azuriraj_Q_W_pl_ls_UnutarSezone();
            Azuriraj_Q_W_pl_ls_IzvanSezone();
            Azuriraj_Q_W_pl_ls();
            Azuriraj_Q_H_pl_ls_UnutarSezone();
            Azuriraj_Q_H_pl_ls_IzvanSezone();
            Azuriraj_Q_H_pl_ls();
            Azuriraj_E_H_hp_in_UnutarSezone();
            Azuriraj_E_H_hp_in_IzvanSezone();
            Azuriraj_E_H_hp_in();
            Azuriraj_E_W_hp_in_UnutarSezone();
            Azuriraj_E_W_hp_in_IzvanSezone();
            Azuriraj_E_W_hp_in();
            // The combined electric input reads the seasonal E_H and E_W values, so both of those
            // groups must run first.
            Azuriraj_E_HW_hp_in_UnutarSezone();
            Azuriraj_E_HW_hp_in_IzvanSezone();
            Azuriraj_E_HW_hp_in();
            // SPF needs generator outputs from the initial pass, loss totals, backup heat,
            // electric input and auxiliary energy, all of which are updated earlier.
            Azuriraj_SPF_HW_hp_unutarSezone();
            Azuriraj_SPF_HW_hp_izvanSezone();
            Azuriraj_SPF_HW_hp();
            // Renewable heat is last because it reads seasonal Q_HW_hp, E_HW_hp_in and Q_HW_bu.
            Azuriraj_Q_HW_renew_in_UnutarSezone();
            Azuriraj_Q_HW_renew_in_IzvanSezone();
            Azuriraj_Q_HW_renew_in();
        }

        #region Q_HW_gen_aux_ls_rbl
        /// <summary>
        /// Stores the sum over all temperature classes; this quantity has no in-season or
        /// out-of-season split.
        /// </summary>
        private void AzurirajQ_HW_gen_aux_ls_rbl() {
            Q_HW_gen_aux_ls_rbl = IzracunajQ_HW_gen_aux_ls_rbl(RazrediTemperaturnihPodataka);
        }

        /// <summary>
        /// Adds each class's Q_HW_gen_aux_ls_rbl; an empty collection yields 0.
        /// </summary>
        private double IzracunajQ_HW_gen_aux_ls_rbl(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka) {
            double Q_HW_gen_aux_ls_rbl = 0;

            foreach (RazredTemperaturnihPodataka razredTemperaturnihPodataka in razrediTemperaturnihPodataka)
                Q_HW_gen_aux_ls_rbl += razredTemperaturnihPodataka.Q_HW_gen_aux_ls_rbl;
            // A sum rejected by NumberIsValid is stored as 0 rather than propagated into later
            // results.
            if (!SharedGlobals.NumberIsValid(Q_HW_gen_aux_ls_rbl))
                Q_HW_gen_aux_ls_rbl = 0;

            return Q_HW_gen_aux_ls_rbl;
        }
        #endregion

        #region Q_W_st_ls
        /// <summary>
        /// Annual storage loss for hot water, read from the two seasonal fields, so both seasonal
        /// updates must run first.
        /// </summary>
        private void AzurirajQ_W_st_ls() {
            Q_W_st_ls = Q_W_st_ls_UnutarSezone + Q_W_st_ls_IzvanSezone;
        }

        private void AzurirajQ_W_st_ls_UnutarSezone() {
            Q_W_st_ls_UnutarSezone = Izracunaj_Q_W_st_ls(RazrediTemperaturnihPodataka, true);
        }

        private void AzurirajQ_W_st_ls_IzvanSezone() {
            Q_W_st_ls_IzvanSezone = Izracunaj_Q_W_st_ls(RazrediTemperaturnihPodataka, false);
        }

        /// <summary>
        /// The flag selects which per-class field is summed: true takes the in-season values, false
        /// the out-of-season values.
        /// </summary>
        private double Izracunaj_Q_W_st_ls(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka, bool isUnutarSezone) {
            double Q_W_st_ls = 0;

            foreach (RazredTemperaturnihPodataka razredTemperaturnihPodataka in razrediTemperaturnihPodataka) {
                if (isUnutarSezone)
                    Q_W_st_ls += razredTemperaturnihPodataka.Q_W_st_ls_UnutarSezone;
                else
                    Q_W_st_ls += razredTemperaturnihPodataka.Q_W_st_ls_IzvanSezone;
            }
            if (!SharedGlobals.NumberIsValid(Q_W_st_ls))
                Q_W_st_ls = 0;

            return Q_W_st_ls;
        }
        #endregion
        #region Q_H_st_ls
        /// <summary>
        /// Annual heating storage loss as the sum of the seasonal parts already stored.
        /// </summary>
        private void AzurirajQ_H_st_ls() {
            Q_H_st_ls = Q_H_st_ls_UnutarSezone + Q_H_st_ls_IzvanSezone;
        }

        private void AzurirajQ_H_st_ls_UnutarSezone() {
            Q_H_st_ls_UnutarSezone = Izracunaj_Q_H_st_ls(RazrediTemperaturnihPodataka, true);
        }

        private void AzurirajQ_H_st_ls_IzvanSezone() {
            Q_H_st_ls_IzvanSezone = Izracunaj_Q_H_st_ls(RazrediTemperaturnihPodataka, false);
        }

        /// <summary>
        /// Sums each class's heating storage loss for the requested season; an invalid sum becomes
        /// 0.
        /// </summary>
        private double Izracunaj_Q_H_st_ls(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka, bool isUnutarSezone) {
            double Q_H_st_ls = 0;

            foreach (RazredTemperaturnihPodataka razredTemperaturnihPodataka in razrediTemperaturnihPodataka) {
                if (isUnutarSezone)
                    Q_H_st_ls += razredTemperaturnihPodataka.Q_H_st_ls_UnutarSezone;
                else
                    Q_H_st_ls += razredTemperaturnihPodataka.Q_H_st_ls_IzvanSezone;
            }
            if (!SharedGlobals.NumberIsValid(Q_H_st_ls))
                Q_H_st_ls = 0;

            return Q_H_st_ls;
        }
        #endregion
        #region Q_H_pl_ls
        /// <summary>
        /// Heating loss summed over classes for the in-season part.
        /// </summary>
        private void Azuriraj_Q_H_pl_ls_UnutarSezone() {
            Q_H_pl_ls_UnutarSezone = IzracunajQ_H_pl_ls(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_Q_H_pl_ls_IzvanSezone() {
            Q_H_pl_ls_IzvanSezone = IzracunajQ_H_pl_ls(RazrediTemperaturnihPodataka, false);
        }

        /// <summary>
        /// Adds the stored seasonal parts; it does not re-sum the classes.
        /// </summary>
        private void Azuriraj_Q_H_pl_ls() {
            Q_H_pl_ls = Q_H_pl_ls_UnutarSezone + Q_H_pl_ls_IzvanSezone;
        }

        /// <summary>
        /// Sums each class's Q_H_pl_ls for the chosen season; with two classes holding 120 and 80
        /// in season, the in-season result is 200.
        /// </summary>
        private double IzracunajQ_H_pl_ls(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka, bool isUnutarSezone) {
            double Q_H_pl_ls = 0;

            foreach (RazredTemperaturnihPodataka razredTemperaturnihPodataka in razrediTemperaturnihPodataka) {
                if (isUnutarSezone)
                    Q_H_pl_ls += razredTemperaturnihPodataka.Q_H_pl_ls_UnutarSezone;
                else
                    Q_H_pl_ls += razredTemperaturnihPodataka.Q_H_pl_ls_IzvanSezone;
            }
            if (!SharedGlobals.NumberIsValid(Q_H_pl_ls))
                Q_H_pl_ls = 0;

            return Q_H_pl_ls;
        }
        #endregion
        #region Q_W_pl_ls
        /// <summary>
        /// Hot-water loss summed over classes for the in-season part.
        /// </summary>
        private void Azuriraj_Q_W_pl_ls_UnutarSezone() {
            Q_W_pl_ls_UnutarSezone = IzracunajQ_W_pl_ls(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_Q_W_pl_ls_IzvanSezone() {
            Q_W_pl_ls_IzvanSezone = IzracunajQ_W_pl_ls(RazrediTemperaturnihPodataka, false);
        }

        private void Azuriraj_Q_W_pl_ls() {
            Q_W_pl_ls = Q_W_pl_ls_UnutarSezone + Q_W_pl_ls_IzvanSezone;
        }

        /// <summary>
        /// Same seasonal class sum as for heating, using the hot-water fields.
        /// </summary>
        private double IzracunajQ_W_pl_ls(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka, bool isUnutarSezone) {
            double Q_W_pl_ls = 0;

            foreach (RazredTemperaturnihPodataka razredTemperaturnihPodataka in razrediTemperaturnihPodataka) {
                if (isUnutarSezone)
                    Q_W_pl_ls += razredTemperaturnihPodataka.Q_W_pl_ls_UnutarSezone;
                else
                    Q_W_pl_ls += razredTemperaturnihPodataka.Q_W_pl_ls_IzvanSezone;
            }
            if (!SharedGlobals.NumberIsValid(Q_W_pl_ls))
                Q_W_pl_ls = 0;

            return Q_W_pl_ls;
        }
        #endregion

        #region Q_H_bu
        /// <summary>
        /// Heating backup heat for the in-season part.
        /// </summary>
        private void Azuriraj_Q_H_bu_UnutarSezone() {
            Q_H_bu_UnutarSezone = IzracunajQ_H_bu(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_Q_H_bu_IzvanSezone() {
            Q_H_bu_IzvanSezone = IzracunajQ_H_bu(RazrediTemperaturnihPodataka, false);
        }

        private void Azuriraj_Q_H_bu() {
            Q_H_bu = Q_H_bu_UnutarSezone + Q_H_bu_IzvanSezone;
        }

        /// <summary>
        /// Heating backup heat is taken from each class's Q_bu_cap field, not from a
        /// heating-specific field.
        /// </summary>
        private double IzracunajQ_H_bu(RazredTemperaturnihPodatakaCollection razredi, bool isUnutarSezone) {
            double Q_H_bu = 0;

            foreach (RazredTemperaturnihPodataka razredTemperaturnihPodataka in razredi) {
                if (isUnutarSezone)
                    Q_H_bu += razredTemperaturnihPodataka.Q_bu_cap_UnutarSezone;
                else
                    Q_H_bu += razredTemperaturnihPodataka.Q_bu_cap_IzvanSezone;
            }

            if (!SharedGlobals.NumberIsValid(Q_H_bu))
                Q_H_bu = 0;

            return Q_H_bu;
        }
        #endregion
        #region Q_W_bu
        /// <summary>
        /// Hot-water backup heat for the in-season part.
        /// </summary>
        private void Azuriraj_Q_W_bu_UnutarSezone() {
            Q_W_bu_UnutarSezone = IzracunajQ_W_bu(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_Q_W_bu_IzvanSezone() {
            Q_W_bu_IzvanSezone = IzracunajQ_W_bu(RazrediTemperaturnihPodataka, false);
        }

        private void Azuriraj_Q_W_bu() {
            Q_W_bu = Q_W_bu_UnutarSezone + Q_W_bu_IzvanSezone;
        }

        /// <summary>
        /// Hot-water backup heat is taken from each class's Q_bu_opr field.
        /// </summary>
        private double IzracunajQ_W_bu(RazredTemperaturnihPodatakaCollection razredi, bool isUnutarSezone) {
            double Q_W_bu = 0;

            foreach (RazredTemperaturnihPodataka razredTemperaturnihPodataka in razredi) {
                if (isUnutarSezone)
                    Q_W_bu += razredTemperaturnihPodataka.Q_bu_opr_UnutarSezone;
                else
                    Q_W_bu += razredTemperaturnihPodataka.Q_bu_opr_IzvanSezone;
            }

            if (!SharedGlobals.NumberIsValid(Q_W_bu))
                Q_W_bu = 0;

            return Q_W_bu;
        }
        #endregion
        #region Q_HW_bu
        /// <summary>
        /// Annual combined backup heat from the seasonal parts already stored.
        /// </summary>
        private void Azuriraj_Q_HW_bu() {
            Q_HW_bu = Q_HW_bu_UnutarSezone + Q_HW_bu_IzvanSezone;
        }

        private void Azuriraj_Q_HW_bu_UnutarSezone() {
            Q_HW_bu_UnutarSezone = IzracunajQ_HW_bu(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_Q_HW_bu_IzvanSezone() {
            Q_HW_bu_IzvanSezone = IzracunajQ_HW_bu(RazrediTemperaturnihPodataka, false);
        }

        /// <summary>
        /// Combined backup heat is summed from each class's own Q_HW_bu fields, independently of
        /// the Q_bu_cap and Q_bu_opr sums used for heating and hot water.
        /// </summary>
        private double IzracunajQ_HW_bu(RazredTemperaturnihPodatakaCollection razredi, bool isUnutarSezone) {
            double Q_HW_bu = 0;

            foreach (RazredTemperaturnihPodataka razredTemperaturnihPodataka in razredi) {
                if (isUnutarSezone)
                    Q_HW_bu += razredTemperaturnihPodataka.Q_HW_bu_UnutarSezone;
                else
                    Q_HW_bu += razredTemperaturnihPodataka.Q_HW_bu_IzvanSezone;
            }

            if (!SharedGlobals.NumberIsValid(Q_HW_bu))
                Q_HW_bu = 0;

            return Q_HW_bu;
        }
        #endregion

        #region E_HW_bu
        /// <summary>
        /// Derives electric energy for the combined, heating and hot-water backup heat from the
        /// annual totals, using the same conversion for all three.
        /// </summary>
        private void Azuriraj_E_HW_bu() {
            E_HW_bu = IzracunajE_HW_bu(Q_HW_bu, ChkDodatniElektricniGrijac);
            E_H_bu = IzracunajE_HW_bu(Q_H_bu, ChkDodatniElektricniGrijac);
            E_W_bu = IzracunajE_HW_bu(Q_W_bu, ChkDodatniElektricniGrijac);
        }

        /// <summary>
        /// When an additional electric heater is present, divides the heat by
        /// STUPANJ_DJELOVANJA_ELEKTRICNOG_GRIJACA; otherwise the result is 0, so 500 kWh of backup
        /// heat without the heater flag yields 0. Also used by IzracunajQ_HW_renew_in.
        /// </summary>
        private double IzracunajE_HW_bu(double Q_HW_bu, bool dodatniElGrijacPostoji) {
            double E_HW_bu = 0d;

            if (dodatniElGrijacPostoji)
                E_HW_bu = Q_HW_bu / STUPANJ_DJELOVANJA_ELEKTRICNOG_GRIJACA;

            if (!SharedGlobals.NumberIsValid(E_HW_bu))
                E_HW_bu = 0;

            return E_HW_bu;
        }
        #endregion

        #region Theta_e_des_koristeni
        /// <summary>
        /// Derives the design outdoor temperature actually used from the heat pump type id and
        /// Theta_e_des.
        /// </summary>
        private void Azuriraj_Theta_e_des_koristeni() {
            Theta_e_des_koristeni = IzracunajTheta_e_des_koristeni(IdVrstaDizaliceTopline, Theta_e_des);
        }

        /// <summary>
        /// Type 0 uses the design temperature unchanged. Type 1 maps it linearly: for -10, 0.15 *
        /// -10 + 1.5 = 0, and for -20 it gives -1.5. Type 2 is fixed at 10, and any other id leaves
        /// 0.
        /// </summary>
        private double IzracunajTheta_e_des_koristeni(int IdVrstaDizaliceTopline, double theta_e_des) {
            double Theta_e_des_koristeni = 0;

            switch (IdVrstaDizaliceTopline) {
                case 0:
                    Theta_e_des_koristeni = theta_e_des;
                    break;
                case 1:
                    Theta_e_des_koristeni = 0.15 * theta_e_des + 1.5;
                    break;
                case 2:
                    Theta_e_des_koristeni = 10;
                    break;
            }

            if (!SharedGlobals.NumberIsValid(Theta_e_des_koristeni))
                Theta_e_des_koristeni = 0;

            return Theta_e_des_koristeni;
        }
        #endregion

        #region Q_W_gen_out
        /// <summary>
        /// Out-of-season hot-water output: the annual value of the monthly Q_W_gnr_out_m scaled by
        /// Dng/365. For an annual 3650 kWh and Dng = 165, this gives 1650 kWh.
        /// </summary>
        private void AzurirajQ_W_gen_out_izvanSezone() {
            Q_W_gen_out_IzvanSezone = SharedGlobals.IzracunajGodisnjuVrijednost(PodsustavProizvodnje.Q_W_gnr_out_m, true) * (PodsustavProizvodnje.TermotehnickiSustav.Dng / 365.0);
        }

        /// <summary>
        /// In-season part scaled by Dg/365. With 3650 kWh and Dg = 200, this gives 2000 kWh. The
        /// two parts add back to the annual value only when Dg + Dng is 365, and 365.0 keeps the
        /// division in floating point.
        /// </summary>
        private void AzurirajQ_W_gen_out_unutarSezone() {
            Q_W_gen_out_UnutarSezone = SharedGlobals.IzracunajGodisnjuVrijednost(PodsustavProizvodnje.Q_W_gnr_out_m, true) * (PodsustavProizvodnje.TermotehnickiSustav.Dg / 365.0);
        }
        #endregion
        #region Q_H_gen_out
        /// <summary>
        /// Heating output is split by TermotehnickiSustav.IzracunajSezonskuVrijednost from the
        /// monthly output and L_H_m, not by day counts; the last argument is false for
        /// out-of-season.
        /// </summary>
        private void AzurirajQ_H_gen_out_izvanSezone() {
            Q_H_gen_out_IzvanSezone = TermotehnickiSustav.IzracunajSezonskuVrijednost(PodsustavProizvodnje.Q_H_gnr_out_m, PodsustavProizvodnje.L_H_m, false);
        }

        /// <summary>
        /// Same split with true for the in-season part.
        /// </summary>
        private void AzurirajQ_H_gen_out_unutarSezone() {
            Q_H_gen_out_UnutarSezone = TermotehnickiSustav.IzracunajSezonskuVrijednost(PodsustavProizvodnje.Q_H_gnr_out_m, PodsustavProizvodnje.L_H_m, true);
        }
        #endregion

        #region T_tot
        /// <summary>
        /// Copies the collection's total straight into T_tot.
        /// </summary>
        private void Azuriraj_T_tot() {
            T_tot = RazrediTemperaturnihPodataka.T_tot;
        }
        #endregion

        #region Q_HW_renew_in
        /// <summary>
        /// Annual renewable heat from the two seasonal parts; both must be updated first.
        /// </summary>
        private void Azuriraj_Q_HW_renew_in() {
            Q_HW_renew_in = Q_HW_renew_in_UnutarSezone + Q_HW_renew_in_IzvanSezone;
        }

        /// <summary>
        /// In-season renewable heat from in-season heat pump output, electric input and backup
        /// heat.
        /// </summary>
        private void Azuriraj_Q_HW_renew_in_UnutarSezone() {
            Q_HW_renew_in_UnutarSezone = IzracunajQ_HW_renew_in(Q_HW_hp_UnutarSezone, E_HW_hp_in_UnutarSezone, Q_HW_bu_UnutarSezone, ChkDodatniElektricniGrijac);
        }

        private void Azuriraj_Q_HW_renew_in_IzvanSezone() {
            Q_HW_renew_in_IzvanSezone = IzracunajQ_HW_renew_in(Q_HW_hp_IzvanSezone, E_HW_hp_in_IzvanSezone, Q_HW_bu_IzvanSezone, ChkDodatniElektricniGrijac);
        }

        /// <summary>
        /// Renewable heat is heat pump output minus its electric input, so 10000 kWh out with 3000
        /// kWh in gives 7000 kWh. With the electric heater flag set, the backup heat minus its
        /// computed electric energy is added on top.
        /// </summary>
        private double IzracunajQ_HW_renew_in(double q_HW_hp, double e_HW_hp_in, double Q_HW_bu, bool ChkDodatniElektricniGrijac) {
            double Q_HW_renew_in = 0;

            Q_HW_renew_in = q_HW_hp - e_HW_hp_in;
            if (ChkDodatniElektricniGrijac)
                Q_HW_renew_in = Q_HW_renew_in + Q_HW_bu - IzracunajE_HW_bu(Q_HW_bu, ChkDodatniElektricniGrijac);

            if (!SharedGlobals.NumberIsValid(Q_HW_renew_in))
                Q_HW_renew_in = 0;

            return Q_HW_renew_in;
        }
        #endregion

        #region SPF_HW_hp
        /// <summary>
        /// Annual SPF. The generator outputs are added from their seasonal fields here because no
        /// annual field is kept for them, while losses, backup heat and electric input use their
        /// annual totals.
        /// </summary>
        private void Azuriraj_SPF_HW_hp() {
            SPF_HW_hp = IzracunajSPF_HW_hp(Q_H_gen_out_UnutarSezone + Q_H_gen_out_IzvanSezone, Q_H_gen_ls_ukupno, Q_W_gen_out_UnutarSezone + Q_W_gen_out_IzvanSezone, Q_W_gen_ls_ukupno, Q_HW_bu, E_HW_hp_in, W_HW_gen_aux_ukupno);
        }

        /// <summary>
        /// In-season SPF uses in-season outputs, losses, backup heat and electric input, but the
        /// annual auxiliary energy W_HW_gen_aux_ukupno.
        /// </summary>
        private void Azuriraj_SPF_HW_hp_unutarSezone() {
            SPF_HW_hp_UnutarSezone = IzracunajSPF_HW_hp(Q_H_gen_out_UnutarSezone, Q_H_gen_ls_ukupno_UnutarSezone, Q_W_gen_out_UnutarSezone, Q_W_gen_ls_ukupno_UnutarSezone, Q_HW_bu_UnutarSezone, E_HW_hp_in_UnutarSezone, W_HW_gen_aux_ukupno);
        }

        /// <summary>
        /// Out-of-season SPF, likewise combined with the annual auxiliary energy.
        /// </summary>
        private void Azuriraj_SPF_HW_hp_izvanSezone() {
            SPF_HW_hp_IzvanSezone = IzracunajSPF_HW_hp(Q_H_gen_out_IzvanSezone, Q_H_gen_ls_ukupno_IzvanSezone, Q_W_gen_out_IzvanSezone, Q_W_gen_ls_ukupno_IzvanSezone, Q_HW_bu_IzvanSezone, E_HW_hp_in_IzvanSezone, W_HW_gen_aux_ukupno);
        }

        /// <summary>
        /// Useful heat from heating and hot water, including losses and excluding backup heat,
        /// divided by electric input plus auxiliary energy. For example, 8000 + 400 + 2000 + 200 -
        /// 600 = 10000 divided by 2500 + 500 = 3000 gives about 3.33.
        /// </summary>
        private double IzracunajSPF_HW_hp(double q_H_gen_out, double q_H_gen_ls_ukupno, double q_W_gen_out, double q_W_gen_ls_ukupno, double q_HW_bu, double e_HW_hp_in, double w_HW_gen_aux_ukupno) {
            double SPF_HW_hp = 0;

            SPF_HW_hp = (q_H_gen_out + q_H_gen_ls_ukupno + q_W_gen_out + q_W_gen_ls_ukupno - q_HW_bu) / (e_HW_hp_in + w_HW_gen_aux_ukupno);

            // A zero denominator produces an infinite or NaN double, which then goes through this
            // check like any other result.
            if (!SharedGlobals.NumberIsValid(SPF_HW_hp))
                SPF_HW_hp = 0;

            return SPF_HW_hp;
        }
        #endregion

        #region E_H_hp_in
        /// <summary>
        /// Annual heating electric input from the two seasonal sums.
        /// </summary>
        private void Azuriraj_E_H_hp_in() {
            E_H_hp_in = E_H_hp_in_UnutarSezone + E_H_hp_in_IzvanSezone;
        }

        private void Azuriraj_E_H_hp_in_UnutarSezone() {
            E_H_hp_in_UnutarSezone = Izracunaj_E_H_hp_in(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_E_H_hp_in_IzvanSezone() {
            E_H_hp_in_IzvanSezone = Izracunaj_E_H_hp_in(RazrediTemperaturnihPodataka, false);
        }

        /// <summary>
        /// Sums each class's heating electric input for the chosen season; an empty collection
        /// gives 0.
        /// </summary>
        private double Izracunaj_E_H_hp_in(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka, bool isUnutarSezone) {
            double E_H_hp_in = 0;

            foreach (RazredTemperaturnihPodataka razredTemperaturnihPodataka in razrediTemperaturnihPodataka) {
                if (isUnutarSezone)
                    E_H_hp_in += razredTemperaturnihPodataka.E_H_hp_in_UnutarSezone;
                else
                    E_H_hp_in += razredTemperaturnihPodataka.E_H_hp_in_IzvanSezone;
            }

            if (!SharedGlobals.NumberIsValid(E_H_hp_in))
                E_H_hp_in = 0;

            return E_H_hp_in;
        }
        #endregion
        #region E_W_hp_in
        /// <summary>
        /// Annual hot-water electric input from the two seasonal sums.
        /// </summary>
        private void Azuriraj_E_W_hp_in() {
            E_W_hp_in = E_W_hp_in_UnutarSezone + E_W_hp_in_IzvanSezone;
        }

        private void Azuriraj_E_W_hp_in_UnutarSezone() {
            E_W_hp_in_UnutarSezone = IzracunajE_W_hp_in(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_E_W_hp_in_IzvanSezone() {
            E_W_hp_in_IzvanSezone = IzracunajE_W_hp_in(RazrediTemperaturnihPodataka, false);
        }

        /// <summary>
        /// Sums each class's hot-water electric input for the chosen season.
        /// </summary>
        private double IzracunajE_W_hp_in(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka, bool isUnutarSezone) {
            double E_W_hp_in = 0;

            foreach (RazredTemperaturnihPodataka razredTemperaturnihPodataka in razrediTemperaturnihPodataka) {
                if (isUnutarSezone)
                    E_W_hp_in += razredTemperaturnihPodataka.E_W_hp_in_UnutarSezone;
                else
                    E_W_hp_in += razredTemperaturnihPodataka.E_W_hp_in_IzvanSezone;
            }

            if (!SharedGlobals.NumberIsValid(E_W_hp_in))
                E_W_hp_in = 0;

            return E_W_hp_in;
        }
        #endregion
        #region E_HW_hp_in
        /// <summary>
        /// Annual combined electric input from the seasonal combined values, which are themselves
        /// heating plus hot water.
        /// </summary>
        private void Azuriraj_E_HW_hp_in() {
            E_HW_hp_in = E_HW_hp_in_UnutarSezone + E_HW_hp_in_IzvanSezone;
        }

        private void Azuriraj_E_HW_hp_in_UnutarSezone() {
            E_HW_hp_in_UnutarSezone = IzracunajE_HW_hp_in(E_H_hp_in_UnutarSezone, E_W_hp_in_UnutarSezone);
        }

        private void Azuriraj_E_HW_hp_in_IzvanSezone() {
            E_HW_hp_in_IzvanSezone = IzracunajE_HW_hp_in(E_H_hp_in_IzvanSezone, E_W_hp_in_IzvanSezone);
        }

        /// <summary>
        /// Combined input is the sum of heating and hot-water input rather than a separate class
        /// sum; 2000 + 500 gives 2500.
        /// </summary>
        private double IzracunajE_HW_hp_in(double e_H_hp_in, double e_W_hp_in) {
            double E_HW_hp_in = 0;

            E_HW_hp_in = e_H_hp_in + e_W_hp_in;

            if (!SharedGlobals.NumberIsValid(E_HW_hp_in))
                E_HW_hp_in = 0;

            return E_HW_hp_in;
        }
        #endregion

        #region Q_HW_gen_aux_rvd
        /// <summary>
        /// Recovered auxiliary heat summed over classes for the in-season part.
        /// </summary>
        private void Azuriraj_Q_HW_gen_aux_rvd_unutarSezone() {
            Q_HW_gen_aux_rvd_UnutarSezone = IzracunajQ_HW_gen_aux_rvd(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_Q_HW_gen_aux_rvd_izvanSezone() {
            Q_HW_gen_aux_rvd_IzvanSezone = IzracunajQ_HW_gen_aux_rvd(RazrediTemperaturnihPodataka, false);
        }

        private void Azuriraj_Q_HW_gen_aux_rvd() {
            Q_HW_gen_aux_rvd = 0;
        }

        /// <summary>
        /// The ternary picks the in-season or out-of-season class field for each class before
        /// adding it.
        /// </summary>
        private double IzracunajQ_HW_gen_aux_rvd(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka, bool isUnutarSezone) {
            double Q_HW_gen_aux_rvd = 0;

            foreach (RazredTemperaturnihPodataka razredTemperaturnihPodataka in razrediTemperaturnihPodataka) {
                Q_HW_gen_aux_rvd += isUnutarSezone ? razredTemperaturnihPodataka.Q_HW_gen_aux_rvd_UnutarSezone : razredTemperaturnihPodataka.Q_HW_gen_aux_rvd_IzvanSezone;
            }
            if (!SharedGlobals.NumberIsValid(Q_HW_gen_aux_rvd))
                Q_HW_gen_aux_rvd = 0;

            return Q_HW_gen_aux_rvd;
        } 
        #endregion

        #region W_HW_gen_aux_ukupno
        /// <summary>
        /// In-season auxiliary energy summed over classes.
        /// </summary>
        private void Azuriraj_W_HW_gen_aux_ukupno_unutarSezone() {
            W_HW_gen_aux_ukupno_unutarSezone = IzracunajW_HW_gen_aux_ukupno(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_W_HW_gen_aux_ukupno_izvanSezone() {
            W_HW_gen_aux_ukupno_izvanSezone = IzracunajW_HW_gen_aux_ukupno(RazrediTemperaturnihPodataka, false);
        }

        /// <summary>
        /// Annual auxiliary energy, which both the annual and the seasonal SPF use in their
        /// denominators.
        /// </summary>
        private void Azuriraj_W_HW_gen_aux_ukupno() {
            W_HW_gen_aux_ukupno = W_HW_gen_aux_ukupno_unutarSezone + W_HW_gen_aux_ukupno_izvanSezone;
        }

        /// <summary>
        /// Sums each class's auxiliary energy for the chosen season; an invalid sum becomes 0.
        /// </summary>
        private double IzracunajW_HW_gen_aux_ukupno(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka, bool isUnutarSezone) {
            double W_HW_gen_aux_ukupno = 0;

            foreach (RazredTemperaturnihPodataka razredTemperaturnihPodataka in razrediTemperaturnihPodataka) {
                W_HW_gen_aux_ukupno += isUnutarSezone ? razredTemperaturnihPodataka.W_HW_gen_aux_unutarSezone : razredTemperaturnihPodataka.W_HW_gen_aux_izvanSezone;
            }
            if (!SharedGlobals.NumberIsValid(W_HW_gen_aux_ukupno))
                W_HW_gen_aux_ukupno = 0;

            return W_HW_gen_aux_ukupno;
        } 
        #endregion

        #region Q_HW_hp
        /// <summary>
        /// Annual combined heat pump output, added from the annual heating and hot-water totals
        /// rather than from the seasonal combined values.
        /// </summary>
        private void Azuriraj_Q_HW_hp_ukupno() {
            Q_HW_hp = Q_H_hp_ukupno + Q_W_hp_ukupno;
        }

        /// <summary>
        /// In-season combined output from the in-season heating and hot-water outputs.
        /// </summary>
        private void Azuriraj_Q_HW_hp_UnutarSezone() {
            Q_HW_hp_UnutarSezone = Q_H_hp_UnutarSezone + Q_W_hp_UnutarSezone;
        }

        /// <summary>
        /// Out-of-season combined output from the out-of-season heating and hot-water outputs.
        /// </summary>
        private void Azuriraj_Q_HW_hp_IzvanSezone() {
            Q_HW_hp_IzvanSezone = Q_H_hp_IzvanSezone + Q_W_hp_IzvanSezone;
        }
        #endregion
        #endregion
    }
}
