    
/*
 * Declares IGenerator, a getter-only contract with two name strings, fifteen double arrays and one
 * integer id.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje
{
public interface IGenerator
{
	#region [ Properties ]
	string ObjectName { get; }
	string Naziv { get; }

	/// <summary>
	/// Array lengths and units are set by implementers, since this interface fixes neither.
	/// </summary>
	double[] Q_p_ls_m { get; }
	double[] Q_W_p_ls_m { get; }

	double[] Q_p_ls_rbl_m { get; } 
	double[] Q_W_p_ls_rbl_m { get; }

	double[] Q_st_aux_pu_rbl_m { get; }
	double[] Q_W_st_aux_rbl_m { get; }

	double[] Q_st_aux_pu_rvd_m { get; }
	double[] Q_W_st_aux_pu_rvd_m { get; }

	double[] W_st_aux_pu_m { get; }
	double[] W_W_p_aux_m { get; }

    double[] Q_gnr_ls_env_rbl_m { get; }

    double[] Q_gnr_aux_rbl_m { get; }
    double[] Q_gnr_aux_rvd_m { get; }
    double[] Q_gnr_ls_m { get; }

    double[] W_gnr_aux_m { get; }

    int IdVrstaEnergenta { get; }
	#endregion //Properties
}
}
