using System;
using System.ServiceModel;
using System.Threading;
using System.Xml;

namespace EvsaRel
{
	/// <summary>
	///  Acesso a um web service do servidor de aplicação RM
	/// </summary>
	/// <typeparam name="T">Contrato do serviço</typeparam>
	public abstract class ServiceClient<T>
	{
		private readonly string servicePath;

		/// <summary>Construtor</summary>
		/// <param name="serverAddress">Endereço do servidor</param>
		/// <param name="servicePath">Caminho do serviço, como wsDataServer/IwsDataServer</param>
		/// <param name="userName">Usuário</param>
		/// <param name="password">Senha</param>
		protected ServiceClient(string serverAddress, string servicePath, string userName, string password)
		{
			ServerAddress = serverAddress;
			UserName = userName;
			Password = password;
			this.servicePath = servicePath;
		}

		/// <summary>Endereço do servidor</summary>
		public string ServerAddress { get; private set; }
		/// <summary>Usuário</summary>
		public string UserName { get; private set; }
		/// <summary>Senha</summary>
		public string Password { get; private set; }

		/// <summary>Chama uma operação do serviço</summary>
		protected TResult Call<TResult>(Func<T, TResult> operation)
		{
			// Com https o usuário e a senha seguem cifrados (Transport); com http, sem cifra (TransportCredentialOnly)
			BasicHttpBinding binding = new BasicHttpBinding(ServerAddress.StartsWith("https:", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.TransportCredentialOnly);
			binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
			// Replies can hold whole DataSets, so the size and reader quotas are raised to their
			// maximum instead of WCF's defaults, which would reject a large reply.
			binding.MaxReceivedMessageSize = int.MaxValue;
			binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;

			ChannelFactory<T> factory = new ChannelFactory<T>(binding, new EndpointAddress(ServerAddress.TrimEnd('/') + "/" + servicePath));
			factory.Credentials.UserName.UserName = UserName;
			factory.Credentials.UserName.Password = Password;
			// Sem o SynchronizationContext da tela: sob o Mono, a resposta esperaria pela fila de mensagens
			SynchronizationContext context = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(null);
			try
			{
				// The channel is aborted once this returns, so the operation must finish reading
				// the reply before it returns, not hand back anything that still uses the channel.
				return operation(factory.CreateChannel());
			}
			finally
			{
				factory.Abort();
				// Restored in finally, so the caller gets its context back even when the call
				// throws.
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}
	}
}
