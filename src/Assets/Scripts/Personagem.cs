/*
 * Drives a 2D character from player input through its Rigidbody2D. Each frame it sets horizontal
 * velocity from the axis while keeping vertical velocity, then may apply a jump, up to two jumps
 * in a row. Any collision resets the jump count. Touching an object tagged "plataforma" parents
 * the character to it so it rides along, and leaving that object unparents it.
 */
using UnityEngine;

public class Personagem : MonoBehaviour
{
    private float Vx;
    private float Vy;
    private float VelocidadeHorizontal;
    private float VelocidadeVertical;
    private float VelocidadePular;
    private float DirecaoHorizontal;
    private float DirecaoVertical;
    private Rigidbody2D CorpoRigido;
    private SpriteRenderer PersonagemSpriteRender;
    private int ContadorPulos;
    //Vx = Velocidade X 
    //Vy = Velocidadae Y

    // Start is called before the first frame update
    void Start()
    {
        Vx = 0;
        Vy = 0;
        DirecaoVertical = 0;
        DirecaoHorizontal = 0;
        VelocidadeHorizontal = 5;
        VelocidadeVertical = 5;
        VelocidadePular = 5;
        ContadorPulos = 0;
        CorpoRigido = GetComponent<Rigidbody2D>();
        PersonagemSpriteRender = GetComponent<SpriteRenderer>();
        CorpoRigido.freezeRotation = true;
        CorpoRigido.gravityScale = 1;
    }

    // Update is called once per frame
    void Update()
    {

        MovimentoHorizontal();
        PuloDuplo();
    }

    private void PuloDuplo()
    {
        bool ApertouBotaoDePular = Input.GetButtonDown("Jump");

        // Two jumps are allowed between collisions: the first sets Vy to 5, and the second, when
        // ContadorPulos is 1, sets it to 2.5.
        if(ApertouBotaoDePular == true && ContadorPulos < 2){

            if(ContadorPulos == 1){
                Vy = VelocidadePular / 2;
            }else{
                Vy = VelocidadePular;
            }

            ContadorPulos = ContadorPulos + 1;

            // The current horizontal velocity is kept, so the jump replaces only the vertical
            // component.
            Vx = CorpoRigido.velocity.x;
            CorpoRigido.velocity = new Vector2(Vx,Vy);
        }
    }

    private void MovimentoHorizontal()
    {

        DirecaoHorizontal = Input.GetAxis("Horizontal");

        if(DirecaoHorizontal > 0){
            PersonagemSpriteRender.flipX = false;
        }

        if(DirecaoHorizontal < 0){
            PersonagemSpriteRender.flipX = true;
        }


        // With the axis at -0.5, Vx is -2.5 units per second. Vy is read back from the body so
        // that gravity and jumps carry on.
        Vx = VelocidadeHorizontal * DirecaoHorizontal;
        Vy = CorpoRigido.velocity.y;
        CorpoRigido.velocity = new Vector2(Vx,Vy);

    }

    private void OnCollisionEnter2D(Collision2D objetoTocado)
    {
        // Any collision restores both jumps, whatever the tag, so touching a wall counts too.
        ContadorPulos = 0;  //zera contador

        string nomeDaTag = objetoTocado.gameObject.tag;

        if(nomeDaTag == "plataforma"){
            print("platafomra");
            transform.SetParent(objetoTocado.gameObject.transform);    //faz personagem se transformar em filho do objeto
        } 
    }

    private void OnCollisionExit2D(Collision2D objetoTocado)
    {

       string nomeDaTag = objetoTocado.gameObject.tag;

        if(nomeDaTag == "plataforma"){
            print("platafomra");
            transform.SetParent(null);  //personagem volta a ser independente quando sai da plataforma
        } 
    }
}
