/*
 * Logger contract with a settable level, cloning, prefix setup and six logging methods taking an
 * object plus arguments.
 */
namespace BelteDex {
	public interface ILogger {
		int Level { set; }

		ILogger Clone();
		ILogger Configurate(object prefix);

		void e(object e, params object[] args);
		void d(object d, params object[] args);
		void w(object w, params object[] args);

		void ef(object e, params object[] args);
		void df(object d, params object[] args);
		void wf(object w, params object[] args);
	}
}
