namespace WcfServiceLibrary.ContractTypes {
    // Account-server types that the generated contract types name; nothing here reads them.
    public class Postcard { }
    public class PostcardOrder { }
    public class PostcardResponse { }
    public class AccessTokenResponse { }
    public class Notification { }
    public class NotificationDestinations { }
    public class ApplicationConfiguration { }
    public class Link { }
    public class License { }
    public class UpdateInformation { }
    public class ServiceUsage { }
    public class MailingListSubscription { }
    public class AccountAvatar { }
    public class Order { }
}
