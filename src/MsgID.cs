/// <summary>
/// Title message codes: the s2c values are the ids of their packets (pt_acquire_new_title_e10a,
/// pt_ret_titles_e10b, pt_use_someone_title_e10c); the c2s values are action codes sent in
/// pt_action_d002 / pt_action_int_d003.
/// </summary>
public enum MsgID
{
	c2s_load_self_titles = 0xe108,
	c2s_use_title = 0xe109,
	s2c_acquire_new_title = 0xe10a,
	s2c_return_titles = 0xe10b,
	s2c_use_someone_title = 0xe10c,
}
