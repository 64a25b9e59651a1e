/*
 * Mutable record holding an id, a name, five float coefficients K_f, K_g, K_i, K_j and K_k, and a
 * default flag. The constructor fills every field, and each property reads or writes its field
 * without checks.
 */
namespace Proracuni.TermotehnickiSustav.GViK
{
public class SmjestajDijelaSustava
{
    #region Fields

    private int _id;
    private string _naziv;
    /// <summary>
    /// Coefficients are stored as float, so double values must be cast when passed and lose
    /// precision beyond float range.
    /// </summary>
    private float _k_f, _k_g, _k_i, _k_j, _k_k;
    private bool _default;

    #endregion // Fields

    #region Constructors

    /// <summary>
    /// Arguments map to fields in order, k_f through k_k. def is false when omitted. Nothing
    /// enforces a single default entry or checks the coefficient values.
    /// </summary>
    public SmjestajDijelaSustava(int id, string naziv, float k_f, float k_g, float k_i, float k_j, float k_k, bool def = false)
    {
            _id = id;
            _naziv = naziv;
            _k_f = k_f;
            _k_g = k_g;
            _k_i = k_i;
            _k_j = k_j;
            _k_k = k_k;
            _default = def;
    }

    #endregion // Constructors

    #region Properties

    public int Id
    {
        get
        {
            return (_id);
        }
        set
        {
            _id = value;
        }
    }

    public string Naziv
    {
        get
        {
            return (_naziv);

        }
        set
        {
            _naziv = value;
        }
    }

    public float K_f
    {
        get
        {
            return _k_f;
        }
        set
        {
            _k_f = value;
        }
    }

    public float K_g
    {
        get
        {
            return _k_g;
        }
        set
        {
            _k_g = value;
        }
    }

    public float K_i
    {
        get
        {
            return _k_i;
        }
        set
        {
            _k_i = value;
        }
    }

    public float K_j
    {
        get
        {return _k_j;
        }
        set
        {
            _k_j = value;
        }
    }

    public float K_k
    {
        get
        {
            return _k_k;
        }
        set
        {
            _k_k = value;
        }
    }

    public bool Default
    {
        get
        {
            return (_default);

        }
        set
        {
            _default = value;
        }
    }

    #endregion //Properties

}
}
