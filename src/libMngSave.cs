//シングルトン
public class libMngSave : libSingle<libMngSave>
{
	/// <summary>
	/// Set in Awake to a SaveOther; every public method delegates to it, so calls made before Awake
	/// hit a null field.
	/// </summary>
	SaveManager MngSave;

    private void Awake()
    {
		libGame.log("libmngsave_awake");
        // A second instance removes only this component, leaving its GameObject in place.
        if (this != Instance)
        {
            Destroy(this);
            return;
        }

        gameObject.name = "libMngSave";
        DontDestroyOnLoad(gameObject);

		libGame.log("save other");
		MngSave = new SaveOther();

	}

    void Start()
    {
        
    }
    void Update()
    {
          
    }
	public	void	dataInit(int d_max)
	{
		MngSave.init( d_max );
	}
	public void dataLoad( System.Action<bool> cb )
	{
		MngSave.dataLoad( cb );
	}
	public void dataSave()
	{
		MngSave.dataSave();
	}
	public void dataDelete( System.Action first_cb )
	{
		MngSave.dataDelete( first_cb );
	}

	public	int otherdGet(int ono)
	{
		return	MngSave.otherdGet( ono );
	}
	public	void otherdSet(int ono, int num)
	{
		MngSave.otherdSet(ono,num);
	}

	///////////////////////////////////////////////
	//	clear sys
	///////////////////////////////////////////////
	public abstract class SaveManager
	{
		/// <summary>
		/// Backend contract the singleton forwards to; otherdGet and otherdSet read and write an
		/// int by index ono.
		/// </summary>
		public abstract	void	init(int d_max);
		public abstract	void	dataLoad( System.Action<bool> cb );
		public abstract void	dataSave();
		public abstract void	dataDelete( System.Action first_cb );

		public abstract	int		otherdGet(int ono);
		public abstract	void		otherdSet(int ono, int num);
	}

}
